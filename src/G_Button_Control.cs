/*
 * Handles clicks on this scene's step buttons. Each button's name picks a branch that plays an
 * animation and schedules a fade-in of sprites from the pan's Chicken_Meat lists, and it later
 * calls Complete. Complete copies the button's three inspector values into the shared GameManager,
 * which the other step scripts also write. References are looked up once in Start, so the GM- and
 * Audio-tagged objects, g_oil and g_pan must exist when the scene starts.
 */
using UnityEngine;
public class G_Button_Control : MonoBehaviour
{
    public GameManager control;
    public int intMouse;
    public int intButton;
    public int intImage;
    public GameObject g_oil;
    public Chicken_Meat MeatPan;  
    public AudioClips Sounds;
	void Start () 
    {
        control = GameObject.FindGameObjectWithTag("GM").GetComponent<GameManager>();
        g_oil = GameObject.Find("g_oil");
        MeatPan = GameObject.Find("g_pan").GetComponent<Chicken_Meat>();
        Sounds = GameObject.FindGameObjectWithTag("Audio").GetComponent<AudioClips>();
	}    
	void Update () 
    {
        
	}
    /// <summary>
    /// The object's own name selects the branch, so renaming a button in the scene disconnects it.
    /// Invoke takes method names as strings, so renaming a target method breaks the call without a
    /// compile error.
    /// </summary>
    private void OnMouseDown()
    {
        if(name == "btn31")
        {
            Complete();
        }
        if(name == "btn32")
        {
            GameObject g = GameObject.Find("g_pan");
            g.transform.localPosition = new Vector3(-0.04f, -2.26f, 0);
            Complete();
        }
        if(name == "btn9")
        {
            GameObject nut = GameObject.Find("nut");
            nut.transform.localScale = new Vector3(0.8f, 0.8f, 0);
            GameObject fire = GameObject.Find("fire");
            fire.transform.localScale = new Vector3(0.8f, 0.8f, 0);
            g_oil.GetComponent<Animator>().enabled = true;
            Invoke("G_Oil_1", 2.5f);
            Invoke("Complete", 3);
            // Cleared at once. Complete, invoked 3 s later and after the oil has faded in at 2.5
            // s, sets it again to this object's intButton.
            control.intButton = 0;
            AudioSource.PlayClipAtPoint(Sounds.batbep, transform.position);
        }
        if (name == "btn33")
        {
            GetComponent<Animator>().Play("b3_2");
            Invoke("G_Garlic_1", 2);
            Invoke("Complete", 2);
        }
        if(name == "btn34")
        {
            GetComponent<Animator>().Play("b4_2");
            Invoke("G_Sugar_1", 1.5f);
            Invoke("Complete", 2);
        }
        if(name == "btn35")
        {
            GetComponent<Animator>().Play("b5_2");
            Invoke("G_Meat_1", 2);
            Invoke("Complete", 2);
        }
    }

    //Oil
    private void G_Oil_1()
    {
        foreach(GameObject g in MeatPan.GarlicSauceOil)
        {
            iTween.FadeTo(g, 1, 0.5f);
        }
        AudioSource.PlayClipAtPoint(Sounds.tuong_ot_dua_me, transform.position);
    }

    /// <summary>
    /// Writes this object's inspector values into GameManager. With several buttons in a scene,
    /// whichever Complete ran last decides the shared values.
    /// </summary>
    private void Complete()
    {
        control.intMouse = intMouse;
        control.intButton = intButton;
        control.intImage = intImage;
    }

    //Garlic
    private void G_Garlic_1()
    {
        foreach(GameObject g in MeatPan.g_garlic_1)
        {
            iTween.FadeTo(g, 1, 0.5f);
        }
        AudioSource.PlayClipAtPoint(Sounds.cho_them_item, transform.position);
    }

    //Sugar
    private void G_Sugar_1()
    {
        foreach(GameObject g in MeatPan.g_sugar_1)
        {
            iTween.FadeTo(g, 1, 0.5f);
        }
        AudioSource.PlayClipAtPoint(Sounds.rac_gia_vi, transform.position);
    }

    private void G_Meat_1()
    {
        foreach (GameObject g in MeatPan.g_meat_1)
        {
            iTween.FadeTo(g, 1, 0.5f);
        }
        AudioSource.PlayClipAtPoint(Sounds.cho_ga_vao, transform.position);
    }
}
