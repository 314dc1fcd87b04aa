/*
 * Slices the garlic. Each time a Garlic-tagged object enters this knife's trigger, the cut count
 * rises, the garlic shows the next sprite in Garlic and cut_garlic shows the matching piece. The
 * fourth cut calls Complete, which passes this object's values to GameManager and hides
 * cut_garlic.
 */
using UnityEngine;

public class G_Knife : MonoBehaviour 
{
    public GameManager control;
    public int intMouse;
    public int intButton;
    public int intImage;
    public Sprite[] Garlic;

    int count_cut;

    public GameObject garlic;
    public Sprite f_garlic;

    public Sprite[] Cut_Garlic;
    public GameObject cut_garlic;    
	void Start () 
    {
        control = GameObject.FindGameObjectWithTag("GM").GetComponent<GameManager>();
        // Sets the starting Garlic[0] sprite half a second after start.
        Invoke("Change_Sprite", 0.5f);
        garlic = GameObject.Find("garlic");
        cut_garlic = GameObject.Find("cut_garlic");
	}	
	void Update () 
    {
       
	}
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "Garlic")
        {
            other.gameObject.GetComponent<AudioSource>().Play();
            count_cut++;
            // The loop only ever assigns Garlic[count_cut]. Once count_cut reaches Garlic.Length,
            // the sprite stays as it is.
            for(int i = 0;i < Garlic.Length;i++)
            {                
                if (i == count_cut)
                {
                    other.gameObject.GetComponent<SpriteRenderer>().sprite = Garlic[i];
                }
            }
        }
        // Garlic[k] maps to Cut_Garlic[k-1]. On the third cut the garlic shows Garlic[3], so
        // cut_garlic shows Cut_Garlic[2]. Garlic needs five entries and Cut_Garlic four.
        if (other.GetComponent<SpriteRenderer>().sprite == Garlic[1])
        {
            cut_garlic.GetComponent<SpriteRenderer>().sprite = Cut_Garlic[0];
        }
        if (other.GetComponent<SpriteRenderer>().sprite == Garlic[2])
        {
            cut_garlic.GetComponent<SpriteRenderer>().sprite = Cut_Garlic[1];
        }
        if (other.GetComponent<SpriteRenderer>().sprite == Garlic[3])
        {
            cut_garlic.GetComponent<SpriteRenderer>().sprite = Cut_Garlic[2];
        }
        if (other.GetComponent<SpriteRenderer>().sprite == Garlic[4])
        {
            cut_garlic.GetComponent<SpriteRenderer>().sprite = Cut_Garlic[3];
        }
        if(count_cut == 4)
        {
            Complete();
        }
    }
    void Change_Sprite()
    {
        garlic.GetComponent<SpriteRenderer>().sprite = Garlic[0];
    }

    void Complete()
    {
        control.intMouse = intMouse;
        control.intButton = intButton;
        control.intImage = intImage;
        cut_garlic.SetActive(false);
    }
}
