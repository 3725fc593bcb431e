/*
 * Reacts to eight trigger objects named dinh1 to dinh8 with a timed two-step sequence. On entry
 * the matching object's collider is switched off, the Spa_Control's intMuiten and intMouse are
 * zeroed, and a first mouse marker under bantay is shown at once. Invoke then runs the matching aN
 * after 0.5 s, which hides the bantay child named dinhN and plays the nhac_nhogai sound. It also
 * runs the matching aaN after 3 s, which shows a second marker whose name is the first one's plus
 * a trailing 0.
 */
using UnityEngine;

public class ArrowTrigger : MonoBehaviour {
    /// <summary>
    /// Looked up in Start from the object tagged Body. Each trigger branch and complete write into
    /// its public int fields, so it must be set before any trigger fires.
    /// </summary>
    public Spa_Control control;
    /// <summary>
    /// These four values are copied into the same-named Spa_Control fields by complete. Each
    /// defaults to 0 and can be set per instance in the Inspector.
    /// </summary>
    public int intMuiten = 0;
    public int intMouse = 0;
    public int intButton = 0;
    public int intImage = 0;

    /// <summary>
    /// Holds the last collider that started a sequence. Each branch of OnTriggerEnter2D overwrites
    /// it.
    /// </summary>
    Collider2D other;
    // Use this for initialization
    void Start () {
        // FindGameObjectWithTag only finds active objects and returns null otherwise, and the
        // chained GetComponent call then throws. An active Body-tagged object must therefore exist
        // when this starts.
        control = GameObject.FindGameObjectWithTag ("Body").GetComponent<Spa_Control> ();
    }
    // Update is called once per frame
    void Update () {
    
    }

    /// <summary>
    /// Pushes this component's four configured values into the Spa_Control in one step, overwriting
    /// what it held.
    /// </summary>
    void complete(){
        control.intMuiten = intMuiten;
        control.intMouse = intMouse;
        control.intButton = intButton;
        control.intImage = intImage;
    }
    /// <summary>
    /// The eight tests are separate ifs rather than else-ifs, but because the names differ, at most
    /// one branch matches a given collider. A collider with any other name does nothing.
    /// </summary>
    void OnTriggerEnter2D (Collider2D other) {
        // Worked case for dinh1: at 0 s its collider goes off and mouse87 appears. At 0.5 s a1
        // hides dinh1 and plays the sound, and at 3 s aa1 shows mouse870.
        if (other.gameObject.name == "dinh1") {
            // Turning off the entering collider stops further trigger events from it, so the same
            // dinh object does not restart its sequence while that collider stays off.
            other.gameObject.collider2D.enabled = false;
            this.other = other;
            // Invoke finds methods by their string name, so renaming a1 or aa1 breaks these timers
            // without a compile error.
            Invoke("a1",0.5f);
            Invoke("aa1",3f);
            control.intMuiten = 0;
            control.intMouse = 0;
            // FindChild also finds inactive children, which is what lets a hidden marker be
            // switched on here. If any object on this path is missing, the chain throws.
            GameObject m=GameObject.Find("mario_ozawa").transform.FindChild("bantay").transform.FindChild("mouse87").gameObject;
            m.gameObject.SetActive(true);
        }
        if (other.gameObject.name == "dinh2") {
            other.gameObject.collider2D.enabled = false;
            this.other = other;
            Invoke("a2",0.5f);
            Invoke("aa2",3f);
            control.intMuiten = 0;
            control.intMouse = 0;
            GameObject m=GameObject.Find("mario_ozawa").transform.FindChild("bantay").transform.FindChild("mouse80").gameObject;
            m.gameObject.SetActive(true);
        }
        if (other.gameObject.name == "dinh3") {
            other.gameObject.collider2D.enabled = false;
            this.other = other;
            // In this branch and the ones below, the 3 s timer is scheduled before the 0.5 s one.
            // Firing order depends only on the delays, so a3 still runs first.
            Invoke("aa3",3f);
            Invoke("a3",0.5f);
            control.intMuiten = 0;
            control.intMouse = 0;
            GameObject m=GameObject.Find("mario_ozawa").transform.FindChild("bantay").transform.FindChild("mouse83").gameObject;
            m.gameObject.SetActive(true);
        }
        // The pairings continue in the same way: dinh4 goes with mouse81 and mouse810, dinh5 with
        // mouse82 and mouse820, dinh6 with mouse86 and mouse860, dinh7 with mouse85 and mouse850,
        // and dinh8 with mouse84 and mouse840.
        if (other.gameObject.name == "dinh4") {
            other.gameObject.collider2D.enabled = false;
            this.other = other;
            Invoke("aa4",3f);
            Invoke("a4",0.5f);
            control.intMuiten = 0;
            control.intMouse = 0;
            GameObject m=GameObject.Find("mario_ozawa").transform.FindChild("bantay").transform.FindChild("mouse81").gameObject;
            m.gameObject.SetActive(true);
        }
        if (other.gameObject.name == "dinh5") {
            other.gameObject.collider2D.enabled = false;
            this.other = other;
            Invoke("aa5",3f);
            Invoke("a5",0.5f);
            control.intMuiten = 0;
            control.intMouse = 0;
            GameObject m=GameObject.Find("mario_ozawa").transform.FindChild("bantay").transform.FindChild("mouse82").gameObject;
            m.gameObject.SetActive(true);
        }
        if (other.gameObject.name == "dinh6") {
            other.gameObject.collider2D.enabled = false;
            this.other = other;
            Invoke("aa6",3f);
            Invoke("a6",0.5f);
            control.intMuiten = 0;
            control.intMouse = 0;
            GameObject m=GameObject.Find("mario_ozawa").transform.FindChild("bantay").transform.FindChild("mouse86").gameObject;
            m.gameObject.SetActive(true);
        }
        if (other.gameObject.name == "dinh7") {
            other.gameObject.collider2D.enabled = false;
            this.other = other;
            Invoke("aa7",3f);
            Invoke("a7",0.5f);
            control.intMuiten = 0;
            control.intMouse = 0;
            GameObject m=GameObject.Find("mario_ozawa").transform.FindChild("bantay").transform.FindChild("mouse85").gameObject;
            m.gameObject.SetActive(true);
        }
        if (other.gameObject.name == "dinh8") {
            other.gameObject.collider2D.enabled = false;
            this.other = other;
            Invoke("aa8",3f);
            Invoke("a8",0.5f);
            control.intMuiten = 0;
            control.intMouse = 0;
            GameObject m=GameObject.Find("mario_ozawa").transform.FindChild("bantay").transform.FindChild("mouse84").gameObject;
            m.gameObject.SetActive(true);
        }
    }
    /// <summary>
    /// Second-stage markers, each run 3 s after its dinh object enters. They only switch a further
    /// child of bantay on and leave the first-stage marker visible.
    /// </summary>
    void aa2(){
        GameObject m=GameObject.Find("mario_ozawa").transform.FindChild("bantay").transform.FindChild("mouse800").gameObject;
        m.gameObject.SetActive(true);
    }
    void aa1(){
        GameObject m=GameObject.Find("mario_ozawa").transform.FindChild("bantay").transform.FindChild("mouse870").gameObject;
        m.gameObject.SetActive(true);
    }
    void aa3(){
        GameObject m=GameObject.Find("mario_ozawa").transform.FindChild("bantay").transform.FindChild("mouse830").gameObject;
        m.gameObject.SetActive(true);
    }
    void aa4(){
        GameObject m=GameObject.Find("mario_ozawa").transform.FindChild("bantay").transform.FindChild("mouse810").gameObject;
        m.gameObject.SetActive(true);
    }
    void aa5(){
        GameObject m=GameObject.Find("mario_ozawa").transform.FindChild("bantay").transform.FindChild("mouse820").gameObject;
        m.gameObject.SetActive(true);
    }
    void aa6(){
        GameObject m=GameObject.Find("mario_ozawa").transform.FindChild("bantay").transform.FindChild("mouse860").gameObject;
        m.gameObject.SetActive(true);
    }
    void aa7(){
        GameObject m=GameObject.Find("mario_ozawa").transform.FindChild("bantay").transform.FindChild("mouse850").gameObject;
        m.gameObject.SetActive(true);
    }
    void aa8(){
        GameObject m=GameObject.Find("mario_ozawa").transform.FindChild("bantay").transform.FindChild("mouse840").gameObject;
        m.gameObject.SetActive(true);
    }



    /// <summary>
    /// First-stage steps, each run 0.5 s after entry. Each one hides the bantay child named dinhN
    /// by a name lookup rather than through the stored collider.
    /// </summary>
    void a1(){
        GameObject m=GameObject.Find("mario_ozawa").transform.FindChild("bantay").transform.FindChild("dinh1").gameObject;
        m.gameObject.SetActive(false);
        // GameObject.Find returns only active objects, so nhac_nhogai must be active or the audio
        // call throws.
        GameObject m2 = GameObject.Find("nhac_nhogai");
        m2.audio.Play ();
    }
    void a2(){
        GameObject m=GameObject.Find("mario_ozawa").transform.FindChild("bantay").transform.FindChild("dinh2").gameObject;
        m.gameObject.SetActive(false);
        GameObject m2 = GameObject.Find("nhac_nhogai");
        m2.audio.Play ();
    }
    void a3(){
        GameObject m=GameObject.Find("mario_ozawa").transform.FindChild("bantay").transform.FindChild("dinh3").gameObject;
        m.gameObject.SetActive(false);
        GameObject m2 = GameObject.Find("nhac_nhogai");
        m2.audio.Play ();
    }
    void a4(){
        GameObject m=GameObject.Find("mario_ozawa").transform.FindChild("bantay").transform.FindChild("dinh4").gameObject;
        m.gameObject.SetActive(false);
        GameObject m2 = GameObject.Find("nhac_nhogai");
        m2.audio.Play ();
    }
    void a5(){
        GameObject m=GameObject.Find("mario_ozawa").transform.FindChild("bantay").transform.FindChild("dinh5").gameObject;
        m.gameObject.SetActive(false);
        GameObject m2 = GameObject.Find("nhac_nhogai");
        m2.audio.Play ();
    }
    void a6(){
        GameObject m=GameObject.Find("mario_ozawa").transform.FindChild("bantay").transform.FindChild("dinh6").gameObject;
        m.gameObject.SetActive(false);
        GameObject m2 = GameObject.Find("nhac_nhogai");
        m2.audio.Play ();
    }
    void a7(){
        GameObject m=GameObject.Find("mario_ozawa").transform.FindChild("bantay").transform.FindChild("dinh7").gameObject;
        m.gameObject.SetActive(false);
        GameObject m2 = GameObject.Find("nhac_nhogai");
        m2.audio.Play ();
    }
    void a8(){
        GameObject m=GameObject.Find("mario_ozawa").transform.FindChild("bantay").transform.FindChild("dinh8").gameObject;
        m.gameObject.SetActive(false);
        GameObject m2 = GameObject.Find("nhac_nhogai");
        m2.audio.Play ();
    }

}
