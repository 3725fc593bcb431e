/*
 * Counts down hits on the objects tagged collisionName and, once all have been hit, reports the
 * step's values to Spa_Control. Each hit turns off that object's collider, plays the parent
 * Animator's tiem state and the nhac_xilanh sound, and passes the object to
 * Spa_Control.MaskOpacity twice. It also locks input through flag and controllmouse.kt for 1 s,
 * until setEnable plays Idle and decrements count.
 */
using UnityEngine;

public class Injection : MonoBehaviour {
    public string collisionName;
    public GameObject[] listObj;
    public int count ;
    public Spa_Control control;
    public int intMuiten = 0;
    public int intMouse = 0;
    public int intButton = 0;
    public int intImage = 0;
    private bool flag1 = false;
    public bool flag = true;
    Collider2D other;
    // Use this for initialization
    void Start () {
        control = GameObject.FindGameObjectWithTag ("Body").GetComponent<Spa_Control> ();
        // count starts as the number of tagged objects found. With none, Update sees 0 on its
        // first frame and completes straight away.
        listObj = GameObject.FindGameObjectsWithTag (collisionName);
        count = listObj.Length;
    }
    // Update is called once per frame
    void Update () {
        if (count == 0) {
            if (flag1 == false) {
                // flag1 limits complete to one scheduled call even though count stays 0 for
                // several frames. complete then sets count to -1, which stops this block. Example:
                // with three targets, count goes 3, 2, 1, 0, and complete runs 1.5 s later.
                Invoke ("complete", 1.5f);
                flag1 = true;
            }
            foreach (var obj in listObj) {
                Destroy (obj);
            }
        } 
    }

    void complete(){
        count = -1;
        control.intMuiten = intMuiten;
        control.intMouse = intMouse;
        control.intButton = intButton;
        control.intImage = intImage;
    }
    void OnTriggerEnter2D (Collider2D other) {
        if (other.gameObject.tag == collisionName && flag ==true) {
            Invoke("setEnable",1f);
            flag = false;
            controllmouse.kt = false;
            other.gameObject.collider2D.enabled = false;
            this.other = other;
            transform.parent.gameObject.GetComponent<Animator>().Play("tiem");
            Spa_Control.MaskOpacity(this.other.gameObject,0.5f, 2f);
            Spa_Control.MaskOpacity(this.other.gameObject,0f, 2.5f);
            control.intMuiten = 0;
            GameObject m = GameObject.Find ("nhac_xilanh");
            m.audio.Play ();
        }
    }

    void setEnable(){
        if (flag == false) {
            flag =true;
            if(this != null){
                Animator anim = GetComponentInParent<Animator>();
                if(anim!=null){
                    anim.Play("Idle");
                }
            }
            count--;
            controllmouse.kt = true;
        }
    }
}
