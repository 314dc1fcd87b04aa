/*
 * Runs one clickable step object in a multi-step sequence, and picks what a click does from the
 * GameObject's name. A click plays the object's "_2" animation or rescales scene objects. Timed
 * Invoke calls then fade in tagged objects with a sound, and later run Complete. Complete copies
 * this object's three inspector numbers into the shared GameManager, which hands control to the
 * next step. Start must find the objects tagged "GM" and "Audio" before any click, because the
 * branches use both.
 */
using UnityEngine;

public class SS_Button_Control : MonoBehaviour {

    public GameManager control;
    /// <summary>
    /// Set per button in the inspector, and copied into the GameManager by Complete together with
    /// intButton and intImage.
    /// </summary>
    public int intMouse;
    public int intButton;
    public int intImage;

    public AudioClips Clips;

	// Use this for initialization
	void Start () {
        control = GameObject.FindGameObjectWithTag("GM").GetComponent<GameManager>();

        Clips = GameObject.FindGameObjectWithTag("Audio").GetComponent<AudioClips>();

	}
	
	// Update is called once per frame
	void Update () {
	
	}

    /// <summary>
    /// Unity calls this on a click over the object's collider. The name checks are separate ifs,
    /// but since the names differ, at most one branch runs per click.
    /// </summary>
    void OnMouseDown()
    {
        //Click Button
        if (this.name == "btn9")
        {
            GameObject nut = GameObject.Find("nut");
            nut.transform.localScale = new Vector3(0.8f, 0.8f, 0);
            GameObject fire = GameObject.Find("fire");
            fire.transform.localScale = new Vector3(0.8f, 0.8f, 0);


            //Complete Button
            control.intButton = 0;
            // Invoke finds methods by name string, so renaming Complete or the step methods breaks
            // these calls without a compile error.
            Invoke("Complete", 1);
            AudioSource.PlayClipAtPoint(Clips.batbep, transform.position);

        }

        if (this.name == "btn51")
        {
            // Each btn5x button plays its clip named after it plus "_2". It reveals its objects
            // after 1 second and completes after 3.
            this.gameObject.GetComponent<Animator>().Play("btn51_2");
            Invoke("SS_Water", 1);
            Invoke("Complete", 3);
            
        }
        if (this.name == "btn52")
        {
            this.gameObject.GetComponent<Animator>().Play("btn52_2");
            Invoke("SS_Rise", 1);
            Invoke("Complete", 3);
            
        }
        if (this.name == "btn53")
        {
            this.gameObject.GetComponent<Animator>().Play("btn53_2");
            Invoke("SS_Oil", 1);
            Invoke("Complete", 3);
            
        }
        if (this.name == "btn54")
        {
            this.gameObject.GetComponent<Animator>().Play("btn54_2");
            Invoke("SS_Chili", 1);
            Invoke("Complete", 3);
            
        }
        if (this.name == "btn55")
        {
            this.gameObject.GetComponent<Animator>().Play("btn55_2");
            Invoke("Au_btn55", 1);
            Invoke("Complete", 3);
            
        }
        if (this.name == "btn56")
        {
            this.gameObject.GetComponent<Animator>().Play("btn56_2");
            // This step runs longer: the tagged objects fade in at 1 s, ss_nap scales at 3.5 s,
            // and Complete waits until 8 s.
            Invoke("Complete", 8);
           
            Invoke("SS_Vege", 1);
            Invoke("SS_Nap", 3.5f);

        }
        if (this.name == "btn57")
        {

            this.gameObject.GetComponent<Animator>().Play("btn57_2");
            Invoke("Complete", 3);
            Invoke("SS_Mixed", 1);

        }
        
    }

    void Complete()
    {

        control.intMouse = intMouse;
        control.intButton = intButton;
        control.intImage = intImage;

        // After the btn56 step, ss_pan is moved to a fixed local position.
        if (this.name == "btn56")
        {
            GameObject ss_pan = GameObject.Find("ss_pan");
            ss_pan.transform.localPosition = new Vector3(-7f, -2.23f, 0f);

        }

        if (this.name == "btn57")
        {
            // GameObject.Find returns only active objects, so the hidden SS_btnNext is reached
            // through its parent's transform before being activated.
            GameObject btnNext = GameObject.Find("button").transform.FindChild("SS_btnNext").gameObject;
            btnNext.SetActive(true);
        }
    }

    void SS_Water()
    {
        // Fades each object with this tag to alpha 1 over 2 seconds with iTween, then plays a
        // clip.
        foreach (GameObject x in GameObject.FindGameObjectsWithTag("SS_Water"))
        {
            iTween.FadeTo(x, 1, 2f);
        }
        AudioSource.PlayClipAtPoint(Clips.cho_nuoc_sua_vao, transform.position);

    }
    void SS_Rise()
    {
        foreach (GameObject x in GameObject.FindGameObjectsWithTag("SS_Rise"))
        {
            iTween.FadeTo(x, 1, 2f);
        }
        AudioSource.PlayClipAtPoint(Clips.rac_gia_vi, transform.position);

    } 
    void SS_Oil()
    {
        foreach (GameObject x in GameObject.FindGameObjectsWithTag("SS_Oil"))
        {
            iTween.FadeTo(x, 1, 2f);
        }
        AudioSource.PlayClipAtPoint(Clips.tuong_ot_dua_me, transform.position);

    }
    void SS_Chili()
    {
        foreach (GameObject x in GameObject.FindGameObjectsWithTag("SS_Chili"))
        {
            iTween.FadeTo(x, 1, 2f);
        }
        // Uses the same clip as SS_Oil.
        AudioSource.PlayClipAtPoint(Clips.tuong_ot_dua_me, transform.position);

    }
    /// <summary>
    /// The btn55 step only plays a sound and fades nothing in.
    /// </summary>
    void Au_btn55()
    {
        AudioSource.PlayClipAtPoint(Clips.cho_nuoc_sua_vao, transform.position);
    }
    void SS_Vege()
    {
        foreach (GameObject x in GameObject.FindGameObjectsWithTag("SS_Vege"))
        {
            iTween.FadeTo(x, 1, 2f);
        }
        AudioSource.PlayClipAtPoint(Clips.cho_them_item, transform.position);
    }
    void SS_Nap()
    {
        GameObject ss_nap = GameObject.Find("ss_nap");
        // This reveal scales the object to 0.8 instead of fading it.
        ss_nap.transform.localScale = new Vector3(0.8f, 0.8f, 0);
        AudioSource.PlayClipAtPoint(Clips.day_nap_noi, transform.position);
    }
    void SS_Mixed()
    {
        foreach (GameObject x in GameObject.FindGameObjectsWithTag("SS_Mixed"))
        {
            iTween.FadeTo(x, 1, 2f);
        }
        AudioSource.PlayClipAtPoint(Clips.duoi_nuoc_sot, transform.position);
    }


}
