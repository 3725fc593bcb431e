/*
 * Plays a timed reveal sequence for each of four trigger objects named c1 to c4 that enter this
 * collider, then hands values to the shared Spa_Control. On a hit, the entering collider is
 * disabled, check rises, and the matching khauvt object under patient_character/bantay is shown.
 * Invoke then schedules a chain: a-methods, one second apart, each play nhac_khau and reveal the
 * next numbered child of a chikhau_vt group. An m-method repositions the three inspector objects,
 * and an aa-method hides khauvt again and sets controllmouse.kt back to true. Once all four have
 * hit, k1 runs complete.
 */
using UnityEngine;
public class MouseSequenceTrigger : MonoBehaviour
{

    /// <summary>
    /// Resolved in Start and then written by the hit handler, the m-methods and complete, so a
    /// tagged Body object with Spa_Control must exist before any trigger fires.
    /// </summary>
    public Spa_Control control;
    /// <summary>
    /// Copied into control only by complete, after all four sequences have been scheduled.
    /// </summary>
    public int intMuiten, intMouse, intButton, intImage;
    /// <summary>
    /// Counts accepted c1 to c4 hits. Completion is scheduled when this equals exactly 4, and each
    /// hit disables the entering collider, so the same object normally counts only once.
    /// </summary>
    public int check;
    /// <summary>
    /// Keeps k1 from being scheduled a second time if check is still 4 on a later trigger entry.
    /// </summary>
    bool completionScheduled = false;
    /// <summary>
    /// Must be assigned in the inspector; the m-methods overwrite their local positions directly.
    /// </summary>
    public GameObject mouse1, SecondaryObject, TertiaryObject;
    Collider2D other;
    void Start()
    {
        // FindGameObjectWithTag returns null when nothing carries the tag, and this line would
        // then throw before control is set.
        control = GameObject.FindGameObjectWithTag("Body").GetComponent<Spa_Control>();
    }

    // Update is called once per frame
    void Update()
    {


    }




    /// <summary>
    /// Pushes this component's configured values into Spa_Control, overwriting whatever the hit
    /// handler and m-methods left there.
    /// </summary>
    void complete()
    {
        control.intMuiten = intMuiten;
        control.intMouse = intMouse;
        control.intButton = intButton;
        control.intImage = intImage;

    }

    /// <summary>
    /// The four name checks are separate ifs, so any collider with another name changes nothing
    /// except that the check==4 test below still runs.
    /// </summary>
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.name == "c1")
        {
            check++;
            // Disabling the collider stops the same object from entering again and restarting its
            // sequence.
            other.gameObject.collider2D.enabled = false;
            this.other = other;
            // Timeline for c1: seven stitches from 0.4 s to 6.4 s at one-second steps, m1 at the
            // same moment as a7, and aa1 at 7.5 s, about a second after the last stitch.
            Invoke("a1", 0.4f);
            Invoke("a2", 1.4f);
            Invoke("a3", 2.4f);
            Invoke("a4", 3.4f);
            Invoke("a5", 4.4f);
            Invoke("a6", 5.4f);
            Invoke("a7", 6.4f);
            Invoke("aa1", 7.5f);
            Invoke("m1", 6.4f);
            // kt stays false for the whole sequence until the matching aa-method restores it. Both
            // counters are zeroed here, and only the m-method puts intMouse back to 1.
            controllmouse.kt = false;
            control.intMuiten = 0;
            control.intMouse = 0;

            // GameObject.Find sees only active objects, so patient_character must be active.
            // FindChild on the transform can still reach khauvt1 while it is inactive, which is
            // why it can be switched on here.
            GameObject g = GameObject.Find("patient_character").transform.FindChild("bantay").transform.FindChild("khauvt1").gameObject;
            g.gameObject.SetActive(true);
        }
        if (other.gameObject.name == "c2")
        {
            check++;
            other.gameObject.collider2D.enabled = false;
            this.other = other;
            // The c2 sequence is shorter: four stitches end at 3.4 s, m2 coincides with a11, and
            // aa2 follows at 4.5 s.
            Invoke("a8", 0.4f);
            Invoke("a9", 1.4f);
            Invoke("a10", 2.4f);
            Invoke("a11", 3.4f);
            Invoke("aa2", 4.5f);
            Invoke("m2", 3.4f);
            controllmouse.kt = false;
            control.intMuiten = 0;
            control.intMouse = 0;
            GameObject g = GameObject.Find("patient_character").transform.FindChild("bantay").transform.FindChild("khauvt2").gameObject;
            g.gameObject.SetActive(true);
        }
        if (other.gameObject.name == "c3")
        {
            check++;
            other.gameObject.collider2D.enabled = false;
            this.other = other;
            // m3 is set to 3.41 s, so it runs just after a15 at 3.4 s rather than in the same
            // frame batch.
            Invoke("a12", 0.4f);
            Invoke("a13", 1.4f);
            Invoke("a14", 2.4f);
            Invoke("a15", 3.4f);
            Invoke("aa3", 4.5f);
            Invoke("m3", 3.41f);
            controllmouse.kt = false;
            control.intMuiten = 0;
            control.intMouse = 0;
            GameObject g = GameObject.Find("patient_character").transform.FindChild("bantay").transform.FindChild("khauvt3").gameObject;
            g.gameObject.SetActive(true);
        }
        if (other.gameObject.name == "c4")
        {
            check++;
            other.gameObject.collider2D.enabled = false;
            this.other = other;
            // The c4 sequence has five stitches ending at 4.4 s, so aa4 comes at 5.5 s.
            Invoke("a16", 0.4f);
            Invoke("a17", 1.4f);
            Invoke("a18", 2.4f);
            Invoke("a19", 3.4f);
            Invoke("a20", 4.4f);
            Invoke("aa4", 5.5f);
            Invoke("m4", 4.4f);
            controllmouse.kt = false;
            control.intMuiten = 0;
            control.intMouse = 0;
            GameObject g = GameObject.Find("patient_character").transform.FindChild("bantay").transform.FindChild("khauvt4").gameObject;
            g.gameObject.SetActive(true);

        }
        // The delay is counted from the fourth hit. If c2 is hit last, aa2 fires at 4.5 s and
        // complete fires at 7.5 s. If c1 is last, aa1 and k1 are both due at 7.5 s.
        if (check == 4 && completionScheduled == false)
        {
            Invoke("k1", 7.5f);
            completionScheduled = true;
        }
    }

    /// <summary>
    /// Every a-method follows one pattern: play the nhac_khau sound, then activate one numbered
    /// child of a chikhau_vt group. The number is the stitch's place in its group.
    /// </summary>
    void a1()
    {
        // Looked up by name on each call, so nhac_khau must be active and carry an AudioSource, or
        // this line throws.
        GameObject nhac = GameObject.Find("nhac_khau");
        nhac.audio.Play();
        GameObject g = GameObject.Find("patient_character").transform.FindChild("bantay").transform.FindChild("vl").transform.FindChild("chikhau_vt1").transform.FindChild("1").gameObject;
        g.gameObject.SetActive(true);
    }
    void a2()
    {
        GameObject nhac = GameObject.Find("nhac_khau");
        nhac.audio.Play();
        GameObject g = GameObject.Find("patient_character").transform.FindChild("bantay").transform.FindChild("vl").transform.FindChild("chikhau_vt1").transform.FindChild("2").gameObject;
        g.gameObject.SetActive(true);
    }
    void a3()
    {
        GameObject nhac = GameObject.Find("nhac_khau");
        nhac.audio.Play();
        GameObject g = GameObject.Find("patient_character").transform.FindChild("bantay").transform.FindChild("vl").transform.FindChild("chikhau_vt1").transform.FindChild("3").gameObject;
        g.gameObject.SetActive(true);
    }
    void a4()
    {
        GameObject nhac = GameObject.Find("nhac_khau");
        nhac.audio.Play();
        GameObject g = GameObject.Find("patient_character").transform.FindChild("bantay").transform.FindChild("vl").transform.FindChild("chikhau_vt1").transform.FindChild("4").gameObject;
        g.gameObject.SetActive(true);
    }
    void a5()
    {
        GameObject nhac = GameObject.Find("nhac_khau");
        nhac.audio.Play();
        GameObject g = GameObject.Find("patient_character").transform.FindChild("bantay").transform.FindChild("vl").transform.FindChild("chikhau_vt1").transform.FindChild("5").gameObject;
        g.gameObject.SetActive(true);
    }
    void a6()
    {
        GameObject nhac = GameObject.Find("nhac_khau");
        nhac.audio.Play();
        GameObject g = GameObject.Find("patient_character").transform.FindChild("bantay").transform.FindChild("vl").transform.FindChild("chikhau_vt1").transform.FindChild("6").gameObject;
        g.gameObject.SetActive(true);
    }
    void a7()
    {
        GameObject nhac = GameObject.Find("nhac_khau");
        nhac.audio.Play();
        GameObject g = GameObject.Find("patient_character").transform.FindChild("bantay").transform.FindChild("vl").transform.FindChild("chikhau_vt1").transform.FindChild("7").gameObject;
        g.gameObject.SetActive(true);
        // Only the final stitch of each group also fades that group's vetthuong object, to alpha 0
        // over 0.5 s.
        GameObject g1 = GameObject.Find("patient_character").transform.FindChild("bantay").transform.FindChild("vl").transform.FindChild("vetthuong1").gameObject;
        iTween.FadeTo(g1.gameObject, 0, 0.5f);
    }
    void a8()
    {
        GameObject nhac = GameObject.Find("nhac_khau");
        nhac.audio.Play();
        GameObject g = GameObject.Find("patient_character").transform.FindChild("bantay").transform.FindChild("vl").transform.FindChild("chikhau_vt2").transform.FindChild("1").gameObject;
        g.gameObject.SetActive(true);
    }
    void a9()
    {
        GameObject nhac = GameObject.Find("nhac_khau");
        nhac.audio.Play();
        GameObject g = GameObject.Find("patient_character").transform.FindChild("bantay").transform.FindChild("vl").transform.FindChild("chikhau_vt2").transform.FindChild("2").gameObject;
        g.gameObject.SetActive(true);
    }
    void a10()
    {
        GameObject nhac = GameObject.Find("nhac_khau");
        nhac.audio.Play();
        GameObject g = GameObject.Find("patient_character").transform.FindChild("bantay").transform.FindChild("vl").transform.FindChild("chikhau_vt2").transform.FindChild("3").gameObject;
        g.gameObject.SetActive(true);
    }
    void a11()
    {
        GameObject nhac = GameObject.Find("nhac_khau");
        nhac.audio.Play();
        GameObject g = GameObject.Find("patient_character").transform.FindChild("bantay").transform.FindChild("vl").transform.FindChild("chikhau_vt2").transform.FindChild("4").gameObject;
        g.gameObject.SetActive(true);
        GameObject g1 = GameObject.Find("patient_character").transform.FindChild("bantay").transform.FindChild("vl").transform.FindChild("vetthuong2").gameObject;
        iTween.FadeTo(g1.gameObject, 0, 0.5f);

    }
    void a12()
    {
        GameObject nhac = GameObject.Find("nhac_khau");
        nhac.audio.Play();
        GameObject g = GameObject.Find("patient_character").transform.FindChild("bantay").transform.FindChild("vl").transform.FindChild("chikhau_vt3").transform.FindChild("1").gameObject;
        g.gameObject.SetActive(true);
    }
    void a13()
    {
        GameObject nhac = GameObject.Find("nhac_khau");
        nhac.audio.Play();
        GameObject g = GameObject.Find("patient_character").transform.FindChild("bantay").transform.FindChild("vl").transform.FindChild("chikhau_vt3").transform.FindChild("2").gameObject;
        g.gameObject.SetActive(true);
    }
    void a14()
    {
        GameObject nhac = GameObject.Find("nhac_khau");
        nhac.audio.Play();
        GameObject g = GameObject.Find("patient_character").transform.FindChild("bantay").transform.FindChild("vl").transform.FindChild("chikhau_vt3").transform.FindChild("3").gameObject;
        g.gameObject.SetActive(true);
    }
    void a15()
    {
        GameObject nhac = GameObject.Find("nhac_khau");
        nhac.audio.Play();
        GameObject g = GameObject.Find("patient_character").transform.FindChild("bantay").transform.FindChild("vl").transform.FindChild("chikhau_vt3").transform.FindChild("4").gameObject;
        g.gameObject.SetActive(true);
        GameObject g1 = GameObject.Find("patient_character").transform.FindChild("bantay").transform.FindChild("vl").transform.FindChild("vetthuong3").gameObject;
        iTween.FadeTo(g1.gameObject, 0, 0.5f);
    }
    void a16()
    {
        GameObject nhac = GameObject.Find("nhac_khau");
        nhac.audio.Play();
        GameObject g = GameObject.Find("patient_character").transform.FindChild("bantay").transform.FindChild("vl").transform.FindChild("chikhau_vt4").transform.FindChild("1").gameObject;
        g.gameObject.SetActive(true);
    }
    void a17()
    {
        GameObject nhac = GameObject.Find("nhac_khau");
        nhac.audio.Play();
        GameObject g = GameObject.Find("patient_character").transform.FindChild("bantay").transform.FindChild("vl").transform.FindChild("chikhau_vt4").transform.FindChild("2").gameObject;
        g.gameObject.SetActive(true);
    }
    void a18()
    {
        GameObject nhac = GameObject.Find("nhac_khau");
        nhac.audio.Play();
        GameObject g = GameObject.Find("patient_character").transform.FindChild("bantay").transform.FindChild("vl").transform.FindChild("chikhau_vt4").transform.FindChild("3").gameObject;
        g.gameObject.SetActive(true);
    }
    void a19()
    {
        GameObject nhac = GameObject.Find("nhac_khau");
        nhac.audio.Play();
        GameObject g = GameObject.Find("patient_character").transform.FindChild("bantay").transform.FindChild("vl").transform.FindChild("chikhau_vt4").transform.FindChild("4").gameObject;
        g.gameObject.SetActive(true);
    }
    void a20()
    {
        GameObject nhac = GameObject.Find("nhac_khau");
        nhac.audio.Play();
        GameObject g = GameObject.Find("patient_character").transform.FindChild("bantay").transform.FindChild("vl").transform.FindChild("chikhau_vt4").transform.FindChild("5").gameObject;
        g.gameObject.SetActive(true);
        GameObject g1 = GameObject.Find("patient_character").transform.FindChild("bantay").transform.FindChild("vl").transform.FindChild("vetthuong4").gameObject;
        iTween.FadeTo(g1.gameObject, 0, 0.5f);
    }
    /// <summary>
    /// Each aa-method reverses its hit's setup: it hides the khauvt object shown on entry and
    /// re-enables controllmouse.kt.
    /// </summary>
    void aa1()
    {
        GameObject g = GameObject.Find("patient_character").transform.FindChild("bantay").transform.FindChild("khauvt1").gameObject;
        g.gameObject.SetActive(false);
        controllmouse.kt = true;
    }
    void aa2()
    {
        GameObject g = GameObject.Find("patient_character").transform.FindChild("bantay").transform.FindChild("khauvt2").gameObject;
        g.gameObject.SetActive(false);
        controllmouse.kt = true;
    }
    void aa3()
    {
        GameObject g = GameObject.Find("patient_character").transform.FindChild("bantay").transform.FindChild("khauvt3").gameObject;
        g.gameObject.SetActive(false);
        controllmouse.kt = true;
    }
    void aa4()
    {
        GameObject g = GameObject.Find("patient_character").transform.FindChild("bantay").transform.FindChild("khauvt4").gameObject;
        g.gameObject.SetActive(false);
        controllmouse.kt = true;
    }
    /// <summary>
    /// This is the delayed entry point for complete, scheduled only from the check==4 branch.
    /// </summary>
    void k1()
    {
        complete();
    }
    /// <summary>
    /// Each m-method snaps mouse1's rotation with a zero-time RotateUpdate, then places mouse1 and
    /// TertiaryObject at per-group coordinates and sets intMouse to 1. SecondaryObject gets the
    /// same position in all four m-methods.
    /// </summary>
    void m1()
    {
        iTween.RotateUpdate(mouse1, new Vector3(0, 0, 0), 0);
        mouse1.transform.localPosition = new Vector3(3.51f, -0.38f, 0);
        SecondaryObject.transform.localPosition = new Vector3(-5.18f, -2.21f, 0);
        TertiaryObject.transform.localPosition = new Vector3(-4.16f, 5.1f, 0);
        control.intMouse = 1;
    }
    void m2()
    {
        iTween.RotateUpdate(mouse1, new Vector3(0, 0, 0), 0);
        mouse1.transform.localPosition = new Vector3(2.95f, 0.1f, 0);
        SecondaryObject.transform.localPosition = new Vector3(-5.18f, -2.21f, 0);
        TertiaryObject.transform.localPosition = new Vector3(-4.96f, 4.49f, 0);
        control.intMouse = 1;
    }
    void m3()
    {

        // Of the four m-methods, only this one gives mouse1 a non-zero z rotation.
        iTween.RotateUpdate(mouse1, new Vector3(0, 0, 309.6733f), 0);
        mouse1.transform.localPosition = new Vector3(5.02f, -1.95f, 0);
        SecondaryObject.transform.localPosition = new Vector3(-5.18f, -2.21f, 0);
        TertiaryObject.transform.localPosition = new Vector3(-6.48f, 2.77f, 0);
        control.intMouse = 1;
    }
    void m4()
    {
        iTween.RotateUpdate(mouse1, new Vector3(0, 0, 0), 0);
        mouse1.transform.localPosition = new Vector3(4.01f, -0.99f, 0);
        SecondaryObject.transform.localPosition = new Vector3(-5.18f, -2.21f, 0);
        TertiaryObject.transform.localPosition = new Vector3(-4.77f, 4.53f, 0);
        control.intMouse = 1;
    }


}
