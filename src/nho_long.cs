/*
 * Counts down hits on the objects tagged collisionName. Each hit plays nhac_nhogai and the parent
 * Animator's nholong state, turns off the object's collider, and 0.5 s later sets that object's
 * gravity scale to 1. A 1 s lockout through flag ends in setEnable, which plays Idle and
 * decrements count. When count reaches 0, Update reports the step's values to Spa_Control and
 * destroys all the tagged objects.
 */
using UnityEngine;

public class nho_long : MonoBehaviour {
    public string collisionName;
    public GameObject[] listObj;
    public int count ;
    public Spa_Control control;
    public int intMuiten = 0;
    public int intMouse = 0;
    public int intButton = 0;
    public int intImage = 0;

    public bool flag = true;
    Collider2D other;
    // Use this for initialization
    void Start () {
        control = GameObject.FindGameObjectWithTag ("Body").GetComponent<Spa_Control> ();
        listObj = GameObject.FindGameObjectsWithTag (collisionName);
        count = listObj.Length;
    }
    // Update is called once per frame
    void Update () {
        if (count == 0) {
            complete ();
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
        if (other.gameObject.tag == collisionName && flag == true) {
            GameObject m = GameObject.Find ("nhac_nhogai");
            m.audio.Play ();
            transform.parent.gameObject.GetComponent<Animator>().Play("nholong");
            Invoke("setEnable",1f);
            Invoke("cogiaothao",0.5f);
            flag = false;
            other.gameObject.collider2D.enabled = false;
            // cogiaothao reads this stored collider because Invoke passes no arguments. The 1 s
            // lockout stops a new hit from replacing it before the 0.5 s call runs.
            this.other = other;
            control.intMuiten = 0;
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
        }
    }
   
    void cogiaothao(){
        other.rigidbody2D.gravityScale = 1;
    }

}
