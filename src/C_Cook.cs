/*
 * Counts collisions from SP_Meat_1 pieces against the pan. On the 40th it swaps each piece to its
 * cooked sprite by name and zeroes GameManager.intMouse. 2 s later Complete publishes the step
 * values, moves the pan and dish, and reveals the next button.
 */
using UnityEngine;

public class C_Cook : MonoBehaviour {
	public GameManager control;
	public int intMouse;
	public int intButton;
	public int intImage;
	public Sprite sprite_canh_1;
	public Sprite sprite_canh_2;
	public Sprite sprite_dui_1;
	public Sprite sprite_dui_2;
	public Sprite sprite_dui_3;
	public GameObject[] c_meat_1;
	int count = 0;
	// Use this for initialization
	void Start () {
		control = GameObject.FindGameObjectWithTag ("GM").GetComponent<GameManager> ();
		c_meat_1 = GameObject.FindGameObjectsWithTag ("SP_Meat_1");
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnCollisionEnter2D(Collision2D coll){
		if (coll.gameObject.tag == "SP_Meat_1") {
			count++;
			// Equality with 40 fires the swap once; count keeps rising after that, so later hits
			// only replay the sound.
			if(count == 40){
				foreach (GameObject item in c_meat_1) {
					if(item.name == "g_chicken_1"){
						item.GetComponent<SpriteRenderer> ().sprite = sprite_canh_1;
					}
					if(item.name == "g_chicken_3"){
						item.GetComponent<SpriteRenderer> ().sprite = sprite_canh_2;
					}
					if(item.name == "g_chicken_0"){
						item.GetComponent<SpriteRenderer> ().sprite = sprite_dui_1;
					}
					if(item.name == "g_chicken_2"){
						item.GetComponent<SpriteRenderer> ().sprite = sprite_dui_2;
					}
					if(item.name == "g_chicken_4"){
						item.GetComponent<SpriteRenderer> ().sprite = sprite_dui_3;
					}
					control.intMouse = 0;
				}
				Invoke("Complete" , 2);
			}
			// Plays the source only when idle, so repeated hits do not restart it.
			if (!gameObject.GetComponent<AudioSource>().isPlaying){
				gameObject.GetComponent<AudioSource>().Play();
			}
		}
	}
	void Complete(){
		control.intMouse = intMouse;
		control.intButton = intButton;
		control.intImage = intImage;


		GameObject c_pan = GameObject.Find ("c_pan");
		c_pan.transform.localPosition = new Vector3 (-6.31f, -2.23f, 0f);
		c_pan.GetComponent<AudioSource> ().clip = null;

		GameObject cream_chicken = GameObject.Find ("cream_chicken");
		cream_chicken.transform.localPosition = new Vector3 (0f, -2.29f, 0);

		// Transform.FindChild can reach the inactive C_btnNext, which GameObject.Find would not
		// return.
		GameObject next = GameObject.Find ("button").transform.FindChild ("C_btnNext").gameObject;
		next.SetActive (true);
	}
}
