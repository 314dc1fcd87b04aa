/*
 * Cooks the meat. Every 2D collision of this object with an SP_Meat_1 piece raises a counter. At
 * the fortieth, each piece gets its cooked sprite by name, and Complete runs one second later
 * to pass this object's values to GameManager. Meat collisions also start the object's AudioSource
 * if it is silent.
 */
using UnityEngine;

public class SP_Cook : MonoBehaviour 
{
    public GameManager control;
    public int intMouse;
    public int intButton;
    public int intImage;   
    public Sprite sprite_canh_1;
    public Sprite sprite_canh_2;
    public Sprite sprite_dui_1;
    public Sprite sprite_dui_2;
    public Sprite sprite_dui_3;
    public GameObject[] sp_meat_1;    
    int count;
	void Start () 
    {
        control = GameObject.FindGameObjectWithTag("GM").GetComponent<GameManager>();     
        // Only the SP_Meat_1 objects that are active at start are collected.
        sp_meat_1 = GameObject.FindGameObjectsWithTag("SP_Meat_1");
        
	}	
	void Update ()
    {
        
	}
    void OnCollisionEnter2D(Collision2D coll)
    {
        if (coll.gameObject.tag == "SP_Meat_1")
        {
            count++;
            // Equality with a counter that only rises means the swap happens at most once.
            if (count == 40)
            {
                foreach (GameObject piece in sp_meat_1)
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
                    // Zeroed once per piece inside the loop. Complete restores it 1 s later.
                    control.intMouse = 0;
                }
                Invoke("Complete", 1);
            }
            if (gameObject.GetComponent<AudioSource>().isPlaying == false)
            {
                gameObject.GetComponent<AudioSource>().Play();
            }
        }
    }
    /// <summary>
    /// Only writes the three values. Unlike G_Cook.Complete, it moves no objects.
    /// </summary>
    void Complete()
    {
        control.intMouse = intMouse;
        control.intButton = intButton;
        control.intImage = intImage;
    }
}
