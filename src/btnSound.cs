/*
 * Pauses and resumes all audio through AudioListener.pause when the object named "btn_music" is
 * clicked, showing the musicoff sprite while paused and the sprite it started with otherwise. The
 * flag is static, so Start reapplies it after each scene load.
 */
using UnityEngine;

public class btnSound : MonoBehaviour 
{
	 public static bool musicstop;
	public  static bool musicPause =false;
	public Sprite musicoff;
	private Sprite oldSprite;
	private SpriteRenderer sprender;
	private int thisLevel;
	
	void Start () {
		sprender = GetComponent<SpriteRenderer>();
		oldSprite = sprender.sprite;

		if(name=="btn_music")
		{
			if(!musicPause)
			{
				sprender.sprite = oldSprite;	
				AudioListener.pause = musicPause;
			}
			else
			{
				sprender.sprite = musicoff;
				AudioListener.pause = musicPause;
			}
		}
	}
	
	void Update ()
	{
		// In main1 the stored pause state is reapplied every frame.
		if(Application.loadedLevelName=="main1"&&name=="btn_music")
		{
			AudioListener.pause = musicPause;		
		}
	}
	
	void OnMouseDown () 
	{
		if(name=="btn_music")
		{
			musicPause = !musicPause;
			
			if(!musicPause)
			{
				sprender.sprite = oldSprite;
				
				AudioListener.pause = musicPause;
				
			}
			else
			{
				sprender.sprite = musicoff;
				AudioListener.pause = musicPause;
			}	
		}
	}
	
}
