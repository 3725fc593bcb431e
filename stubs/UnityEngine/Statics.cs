// Stand-in for Unity 4's UnityEngine (not rebuilt): the static services the scripts call.
using System;

namespace UnityEngine {
	public static class Input {
		public static Vector3 mousePosition;
	}

	public static class Application {
		public static string loadedLevelName = "";

		/// <summary>
		/// Takes effect at the end of the frame: every object not kept by DontDestroyOnLoad goes.
		/// </summary>
		public static void LoadLevel (string name) {
			Host.level = name;
		}

		/// <summary>
		/// Prints the address and opens nothing.
		/// </summary>
		public static void OpenURL (string url) {
			Console.WriteLine ("OpenURL: " + url);
		}
	}

	public static class AudioListener {
		public static bool pause;
	}

	public static class Debug {
		public static void Log (object message) {
			Console.WriteLine (message);
		}
	}

	public static class Time {
		public static float time { get { return (float)Host.time; } }
		public static float deltaTime { get { return Host.deltaTime; } }
	}
}
