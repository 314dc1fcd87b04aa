/*
 * Slices the onion. Each time an Onion-tagged object enters this knife's trigger, the cut count
 * rises, the onion shows the next sprite from Onion and its sound plays, while cut pieces appear
 * on cut_onion_1 and cut_onion_2. The seventh cut calls Complete, which passes this object's
 * values to GameManager, hides both cut objects and shows onion_final under o_chicken_meat.
 */
using UnityEngine;

public class Knife : MonoBehaviour 
{
    public GameManager control;
    public int intMouse;
    public int intButton;
    public int intImage;

    public Sprite[] Onion;

    int count_cut;

    public GameObject onion;
    public Sprite f_onion;

    public Sprite[] Cut_Onion;
    public GameObject cut_onion_1;
    public GameObject cut_onion_2;

	void Start () 
    {
        control = GameObject.FindGameObjectWithTag("GM").GetComponent<GameManager>();
        onion = GameObject.Find("onion");
        // The whole-onion sprite f_onion is set half a second after start.
        Invoke("Change_Sprite", 0.5f);

        cut_onion_1 = GameObject.Find("cut_onion_1");
        cut_onion_2 = GameObject.Find("cut_onion_2");
	}	
	void Update () 
    {
       
	}
    void OnTriggerEnter2D(Collider2D other)
    {
        if (other.gameObject.tag == "Onion")
        {
            count_cut++;
            // Only Onion[count_cut] is assigned. Past the end of the array, the sprite stays as it
            // is.
            for(int i = 0;i < Onion.Length;i++)
            {                
                if (i == count_cut)
                {
                    other.gameObject.GetComponent<SpriteRenderer>().sprite = Onion[i];
                }
            }
            other.GetComponent<AudioSource>().Play();
        }
        // Cuts 1 and 2 change only the onion. Cuts 3 to 5 show Cut_Onion[0..2] on cut_onion_1, and
        // cuts 6 and 7 show Cut_Onion[3..4] on cut_onion_2. For example, cut 6 sets Onion[6], so
        // cut_onion_2 gets Cut_Onion[3]. Onion needs eight entries and Cut_Onion five.
        if (other.GetComponent<SpriteRenderer>().sprite == Onion[3])
        {
            cut_onion_1.GetComponent<SpriteRenderer>().sprite = Cut_Onion[0];
        }
        if (other.GetComponent<SpriteRenderer>().sprite == Onion[4])
        {
            cut_onion_1.GetComponent<SpriteRenderer>().sprite = Cut_Onion[1];
        }
        if (other.GetComponent<SpriteRenderer>().sprite == Onion[5])
        {
            cut_onion_1.GetComponent<SpriteRenderer>().sprite = Cut_Onion[2];
        }
        if (other.GetComponent<SpriteRenderer>().sprite == Onion[6])
        {
            cut_onion_2.GetComponent<SpriteRenderer>().sprite = Cut_Onion[3];
        }
        if (other.GetComponent<SpriteRenderer>().sprite == Onion[7])
        {
            cut_onion_2.GetComponent<SpriteRenderer>().sprite = Cut_Onion[4];
        }

        if(count_cut == 7)
        {
            Complete();
        }
    }
    void Change_Sprite()
    {
        onion.GetComponent<SpriteRenderer>().sprite = f_onion;
    }

    void Complete()
    {
        control.intMouse = intMouse;
        control.intButton = intButton;
        control.intImage = intImage;    
        cut_onion_1.SetActive(false);
        cut_onion_2.SetActive(false);
        // FindChild through o_chicken_meat reaches onion_final even while it is inactive.
        GameObject onion_final = GameObject.Find("o_chicken_meat").transform.FindChild("onion_final").gameObject;
        onion_final.SetActive(true);
    }
}
