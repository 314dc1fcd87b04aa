/*
 * Handles clicks on this cooking scene's buttons. Each name selects an animation on a spa object
 * or on the button itself, a delayed fade-in of one tag's objects with a sound, and a delayed
 * Complete. Complete copies this object's inspector values into the shared GameManager. For btn48
 * it also moves the pan, places the chicken and reveals SP_btnNext. The spa objects and the
 * AudioClips component are looked up once in Start.
 */
using UnityEngine;

public class SP_Button_Control : MonoBehaviour 
{
    public GameManager control;
    public int intMouse;
    public int intButton;
    public int intImage;

    GameObject spa_1;
    GameObject spa_2;
    GameObject spa_3;
    GameObject spa_4;
    /// <summary>
    /// Found in Start through the Audio tag, so any value set in the inspector is replaced.
    /// </summary>
    public AudioClips Sounds;

    void Start()
    {
        control = GameObject.FindGameObjectWithTag("GM").GetComponent<GameManager>();
        spa_1 = GameObject.Find("spa_1");
        spa_2 = GameObject.Find("spa_2");
        spa_3 = GameObject.Find("spa_3");
        spa_4 = GameObject.Find("spa_4");
        Sounds = GameObject.FindGameObjectWithTag("Audio").GetComponent<AudioClips>();
    }    
    void Update()
    {

    }
    /// <summary>
    /// Branches are chosen by the object's name, and Invoke targets are method names as strings.
    /// Renaming either a scene button or a helper here breaks its step without a compile error.
    /// </summary>
    void OnMouseDown()
    {
        if (name == "btn41")
        {
            spa_1.GetComponent<Animator>().enabled = true;
            Invoke("Complete", 4);
            // Cleared at once and set back by Complete 4 s later, after the ingredient fades in at
            // 2 s. btn42 to btn44 follow the same timing.
            control.intButton = 0;
            Invoke("G_Mix", 2);
        }
        if (name == "btn42")
        {
            spa_2.GetComponent<Animator>().enabled = true;
            Invoke("Complete", 4);
            control.intButton = 0;
            Invoke("G_Garlic", 2);
        }
        if (name == "btn43")
        {
            spa_3.GetComponent<Animator>().enabled = true;
            Invoke("Complete", 4);
            control.intButton = 0;
            Invoke("G_Sugar", 2);
        }
        if(name == "btn44")
        {
            spa_4.GetComponent<Animator>().enabled = true;
            Invoke("Complete", 4);
            control.intButton = 0;
            Invoke("G_Tomato", 2);
        }
        if(name == "btn45")
        {
            Complete();
        }
        if(name == "btn9")
        {
            GameObject nut = GameObject.Find("nut");
            nut.transform.localScale = new Vector3(0.8f, 0.8f, 0);
            GameObject fire = GameObject.Find("fire");
            fire.transform.localScale = new Vector3(0.8f, 0.8f, 0);
            control.intButton = 0;
            Invoke("Complete", 1);
            AudioSource.PlayClipAtPoint(Sounds.batbep, transform.position);
        }
        if(name == "btn46")
        {
            gameObject.GetComponent<Animator>().Play("btn46_2");
            Invoke("SP_Mixed_2", 1);
            Invoke("Complete", 2);
        }
        if(name == "btn47")
        {
            GetComponent<Animator>().Play("b5_2");
            Invoke("SP_Meat_1", 1);
            Invoke("Complete", 2);
        }
        if(name == "btn48")
        {
            gameObject.GetComponent<Animator>().Play("btn48_2");
            Invoke("SP_Spicy", 1);
            // Complete waits 4 s, so the 2 s fade started at 1 s has finished before the pan is
            // moved.
            Invoke("Complete", 4);
        }
    }
    void Complete()
    {
        control.intMouse = intMouse;
        control.intButton = intButton;
        control.intImage = intImage;

        // Only btn48 moves sp_pan to x -8.95, centres sp_chicken and shows SP_btnNext. FindChild
        // is used because GameObject.Find cannot see the inactive button.
        if(name == "btn48")
        {
            GameObject pan = GameObject.Find("sp_pan");
            pan.transform.localPosition = new Vector3(-8.95f, -2.29f, 0);

            GameObject chickens = GameObject.Find("sp_chicken");
            chickens.transform.localPosition = new Vector3(-0.02f, -2, 0);

            GameObject Button = GameObject.Find("button").transform.FindChild("SP_btnNext").gameObject;
            Button.SetActive(true);
        }
    }
    /// <summary>
    /// Each fade helper below fades every object with one tag to full alpha over 2 s and plays one
    /// clip. FindGameObjectsWithTag returns only active objects, so the tagged objects must be
    /// active, even if transparent, to fade in.
    /// </summary>
    void G_Mix()
    {
        foreach(GameObject o in GameObject.FindGameObjectsWithTag("SP_Mix"))
        {
            iTween.FadeTo(o, 1, 2);
        }
        AudioSource.PlayClipAtPoint(Sounds.cho_them_item, transform.position);
    }
    void G_Garlic()
    {
        foreach(GameObject o in GameObject.FindGameObjectsWithTag("SP_Garlic_1"))
        {
            iTween.FadeTo(o, 1, 2);
        }
        AudioSource.PlayClipAtPoint(Sounds.cho_them_item, transform.position);
    }
    void G_Sugar()
    {
        foreach(GameObject o in GameObject.FindGameObjectsWithTag("SP_Sugar"))
        {
            iTween.FadeTo(o, 1, 2);
        }
        AudioSource.PlayClipAtPoint(Sounds.rac_gia_vi, transform.position);
    }
    void G_Tomato()
    {
        foreach (GameObject o in GameObject.FindGameObjectsWithTag("SP_Tomato"))
        {
            iTween.FadeTo(o, 1, 2);
        }
        AudioSource.PlayClipAtPoint(Sounds.cho_them_item, transform.position);
    }
    void SP_Mixed_2()
    {
        foreach (GameObject o in GameObject.FindGameObjectsWithTag("SP_Mixed_2"))
        {
            iTween.FadeTo(o, 1, 2);
        }
        AudioSource.PlayClipAtPoint(Sounds.cho_them_item, transform.position);
    }
    void SP_Meat_1()
    {
        foreach (GameObject o in GameObject.FindGameObjectsWithTag("SP_Meat_1"))
        {
            iTween.FadeTo(o, 1, 2);
        }
        AudioSource.PlayClipAtPoint(Sounds.cho_ga_vao, transform.position);
    }
    void SP_Spicy()
    {
        foreach(GameObject o in GameObject.FindGameObjectsWithTag("SP_Spicy"))
        {
            iTween.FadeTo(o, 1, 2);
        }
        AudioSource.PlayClipAtPoint(Sounds.cho_them_item, transform.position);
    }
}
