/*
 * Every click first copies this button's inspector values to GameManager. btn22 also hides
 * o_cutting, moves and shrinks o_chicken_meat, enables chili's Animator after 0.5 s and shows
 * O_btnNext after 4 s.
 */
using UnityEngine;

public class S_Button_Control : MonoBehaviour 
{
    public GameManager control;
    public int intMouse;
    public int intButton;
    public int intImage;
	void Start () 
    {
        control = GameObject.FindGameObjectWithTag("GM").GetComponent<GameManager>();       
	}	
	void Update () 
    {
        
	}
    void OnMouseDown()
    {        
        control.intMouse = intMouse;
        control.intButton = intButton;
        control.intImage = intImage;
        if(name == "btn22")
        {
            GameObject cutting = GameObject.Find("o_cutting");
            // Once deactivated, o_cutting can no longer be found by GameObject.Find.
            cutting.SetActive(false);

            GameObject chicken_meat = GameObject.Find("o_chicken_meat");
            chicken_meat.transform.localPosition = new Vector3(0, -2.29f, 0);
            chicken_meat.transform.localScale = new Vector3(0.8f, 0.8f, 0);

            Invoke("Chili", 0.5f);
            Invoke("O_Next", 4);
        }
    }
    void Chili()
    {        
        GameObject chili = GameObject.Find("chili");
        chili.GetComponent<Animator>().enabled = true;
    }
    void O_Next()
    {
        // FindChild through button reaches O_btnNext even while it is inactive.
        GameObject O_btnNext = GameObject.Find("button").transform.FindChild("O_btnNext").gameObject;
        O_btnNext.SetActive(true);
    }
}
