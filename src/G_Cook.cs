/*
 * Cooks the meat in the pan. Every 2D collision of this object with a G_Meat_1 piece raises a
 * counter, and at the fortieth the pieces switch to cooked sprites, the oil, garlic,
 * sugar and Mask layers vanish and the G_Mix layer fades in. Two seconds later Complete hands this
 * object's values to GameManager and rearranges the scene around the finished dish. Meat
 * collisions also start this object's AudioSource if it is silent.
 */
using UnityEngine;
public class G_Cook : MonoBehaviour 
{
    public GameManager control;
    public int intMouse;
    public int intButton;
    public int intImage;    
    public GameObject[] Gmeat;
    public Sprite sprite_canh_1;
    public Sprite sprite_canh_2;
    public Sprite sprite_dui_1;
    public Sprite sprite_dui_2;
    public Sprite sprite_dui_3;
    public GameObject[] g_oil_1;
    public GameObject[] g_garlic_1;
    public GameObject[] g_sugar_1;
    public Chicken_Meat MeatPan;    
    /// <summary>
    /// Counts the collisions with meat pieces. It is compared for equality with 40 and only
    /// rises, so the cooked swap can happen at most once.
    /// </summary>
    int count;
	void Start () 
    {
        control = GameObject.FindGameObjectWithTag("GM").GetComponent<GameManager>();

        // Tag lookups return only active objects, so these arrays hold just what is active when
        // the scene starts.
        Gmeat = GameObject.FindGameObjectsWithTag("G_Meat_1");

        g_oil_1 = GameObject.FindGameObjectsWithTag("G_Oil_1");
        g_garlic_1 = GameObject.FindGameObjectsWithTag("G_Garlic_1");
        g_sugar_1 = GameObject.FindGameObjectsWithTag("G_Sugar_1");
	}	
	void Update () 
    {
        
	}
    void OnCollisionEnter2D(Collision2D coll)
    {
        if (coll.gameObject.tag == "G_Meat_1")
        {
            count++;
            if (count == 40)
            {
                // Each piece is matched by its object name to one cooked sprite. Names outside
                // g_chicken_0 to g_chicken_4 keep their sprite.
                foreach (GameObject piece in Gmeat)
                {
                    //Canh 1
                    if (piece.name == "g_chicken_1")
                    {
                        piece.GetComponent<SpriteRenderer>().sprite = sprite_canh_1;
                    }
                    //Canh 2
                    if (piece.name == "g_chicken_3")
                    {
                        piece.GetComponent<SpriteRenderer>().sprite = sprite_canh_2;
                    }
                    //dui 1
                    if (piece.name == "g_chicken_0")
                    {
                        piece.GetComponent<SpriteRenderer>().sprite = sprite_dui_1;
                    }
                    //Dui 2
                    if (piece.name == "g_chicken_2")
                    {
                        piece.GetComponent<SpriteRenderer>().sprite = sprite_dui_2;
                    }
                    //Dui 3
                    if (piece.name == "g_chicken_4")
                    {
                        piece.GetComponent<SpriteRenderer>().sprite = sprite_dui_3;
                    }
                    // Set to 0 here, and Complete restores it 2 s later. This and the fades below
                    // sit inside the loop, so they repeat once per meat piece.
                    control.intMouse = 0;
                    //g_oil_1
                    foreach (GameObject o in g_oil_1)
                    {
                        // A duration of 0 hides these layers at once, unlike the 0.5 s fade-in of
                        // G_Mix.
                        iTween.FadeTo(o, 0, 0);
                    }
                    foreach (GameObject o in g_garlic_1)
                    {
                        iTween.FadeTo(o, 0, 0);
                    }
                    foreach (GameObject o in g_sugar_1)
                    {
                        iTween.FadeTo(o, 0, 0);
                    }
                    foreach (GameObject o in GameObject.FindGameObjectsWithTag("Mask"))
                    {
                        iTween.FadeTo(o, 0, 0);
                    }

                    foreach (GameObject o in GameObject.FindGameObjectsWithTag("G_Mix"))
                    {
                        iTween.FadeTo(o, 1, 0.5f);
                    }

                }
                Invoke("Complete", 2);
            }
            // Playing only when silent keeps rapid hits from restarting the clip.
            if (gameObject.GetComponent<AudioSource>().isPlaying == false)
            {
                gameObject.GetComponent<AudioSource>().Play();
            }
        }
	}

    void Complete()
    {
        control.intMouse = intMouse;
        control.intButton = intButton;
        control.intImage = intImage;

        GameObject pan = GameObject.Find("g_pan");
        // Moves g_pan to x -7, o_chicken_meat to x 7 and o_cutting to x -8, and centres g_finish
        // at x 0.
        pan.transform.position = new Vector3(-7, -2.26f, 0);      

        GameObject chickenmeat = GameObject.Find("o_chicken_meat");
        chickenmeat.transform.position = new Vector3(7, -3.71f, 0);

        GameObject cutting = GameObject.Find("o_cutting");
        cutting.transform.position = new Vector3(-8, -1.79f, 0);

        GameObject finish_1 = GameObject.Find("g_finish");
        finish_1.transform.position = new Vector3(0,-2.29f,0);

        // GameObject.Find skips inactive objects, so G_btnNext is reached through its parent with
        // FindChild.
        GameObject Button = GameObject.Find("button").transform.FindChild("G_btnNext").gameObject;
        Button.SetActive(true);
    }
}
