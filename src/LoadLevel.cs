/*
 * Routes the menu, cooking and delivery buttons between scenes by the clicked object's name.
 * Picking a dish sets one static flag and loads the shared Fried_Chicken scene after half a
 * second. That scene's F_btnNext then reads the flags: fried chicken goes straight to Delivery,
 * and any other dish goes on to its own scene, whose Next button leads to Delivery.
 */
using UnityEngine;
using System.Collections;

public class LoadLevel : MonoBehaviour 
{
    /// <summary>
    /// Static, so the chosen dish outlives Application.LoadLevel and can still be read when
    /// F_btnNext is clicked in the next scene.
    /// </summary>
    public static bool Fried_Chicken;
    public static bool Sping_Onion_Chicken;
    public static bool Garlic_Chicken;
    public static bool Spicy_Chicken;
    public static bool Sweet_And_Sour_Chicken;
    public static bool Cream_Chicken;

    public GameObject music;
	void Start ()
    {	
	}	
	void Update ()
    {
        
	}
    void OnMouseDown()
    {       
        
        //OnTouch
        #region CHICKEN_MENU
        if (name == "btn_FriedChicken")
        {
            Fried_Chicken = true;

            StartCoroutine(Fried());
            // Shows the button's first child during the half-second before the scene changes, so
            // each dish button needs at least one child.
            Enable_Child();
        }
        if (name == "btn_SpingOnionChicken")
        {
            Sping_Onion_Chicken = true;

            StartCoroutine(Fried());
            Enable_Child();
        }
        if (name == "btn_GarlicChiken")
        {
            Garlic_Chicken = true;

            StartCoroutine(Fried());
            Enable_Child();
        }
        if (name == "btn_SpicyChicken")
        {
            Spicy_Chicken = true;

            StartCoroutine(Fried());
            Enable_Child();
        }
        if (name == "btn_SweetSourChicken")
        {
            Sweet_And_Sour_Chicken = true;

            StartCoroutine(Fried());
            Enable_Child();
        }
        if (name == "btn_CreamChicken")
        {
            Cream_Chicken = true;

            StartCoroutine(Fried());
            Enable_Child();
        }

        //OnCook.Fried->Next
        if (name == "F_btnNext")
        {
            if(Fried_Chicken)
            {
                Delivery();
            }
            if (Sping_Onion_Chicken)
            {
                StartCoroutine(Sping_Onion());
            }
            if (Garlic_Chicken)
            {
                StartCoroutine(Garlic());                    
            }
            if (Spicy_Chicken)
            {
                StartCoroutine(Spicy());
            }
            if (Sweet_And_Sour_Chicken)
            {
                StartCoroutine(Sweet_And_Sour());                    
            }
            if (Cream_Chicken)
            {
                StartCoroutine(Cream());                   
            }
        }
        #endregion

        //OnCook.Next->Delivery
        if (name == "O_btnNext")
        {
            Delivery(); 
        }

        if (name == "G_btnNext")
        {
            Delivery();
        }
        if (name == "SP_btnNext")
        {
            Delivery();
        }
        if (name == "SS_btnNext")
        {
            Delivery();
        }
        if (name == "C_btnNext")
        {
            Delivery();
        }

        //Start
        if (name == "btn_Start")
        {
            Application.LoadLevel("Menu");
            // Called by hand as well as by Unity, so the music check runs again right after the
            // Menu load is requested.
            Awake();
        }

        //OnDelivery
        if (name == "btnReplay")
        {
            Application.LoadLevel("Menu");
            Awake();
        }
    }

    /// <summary>
    /// Each coroutine waits 0.5 s so the click feedback can show, then loads its scene by name.
    /// That scene must be listed in the build settings.
    /// </summary>
    IEnumerator Fried()
    {        
        yield return new WaitForSeconds(0.5f);
        Application.LoadLevel("Fried_Chicken");
    }
    IEnumerator Sping_Onion()
    {        
        yield return new WaitForSeconds(0.5f);
        Application.LoadLevel("Sping_Onion_Chicken");
    }
    IEnumerator Garlic()
    {
        yield return new WaitForSeconds(0.5f);
        Application.LoadLevel("Garlic_Chicken");
    }
    IEnumerator Spicy()
    {
        yield return new WaitForSeconds(0.5f);
        Application.LoadLevel("Spicy_Chicken");
    }
    IEnumerator Sweet_And_Sour()
    {
        yield return new WaitForSeconds(0.5f);
        Application.LoadLevel("Sweet_And_Sour_Chicken");
    }
    IEnumerator Cream()
    {
        yield return new WaitForSeconds(0.5f);
        Application.LoadLevel("Cream_Chicken");
    }

    void Enable_Child()
    {
        gameObject.transform.GetChild(0).gameObject.SetActive(true);
    }

    void Delivery()
    {
        Application.LoadLevel("Delivery");
    }
    /// <summary>
    /// Creates the music prefab when no Music-tagged object exists, and marks the found or new one
    /// with DontDestroyOnLoad so the music keeps playing across scene changes and later checks find
    /// it instead of spawning another.
    /// </summary>
    void Awake()
    {
        GameObject checkMusic = GameObject.FindGameObjectWithTag("Music");
        if (!checkMusic)
        {
            checkMusic = Instantiate(music, transform.position, Quaternion.identity) as GameObject;
        }
        DontDestroyOnLoad(checkMusic);
    }
}
