/*
 * Drives the cooking-station buttons. A click is routed by the clicked object's name: it clears
 * GameManager.intButton and starts an Animator on one of the p objects. Invoke timers then fade in
 * ingredient sprites held by the Chicken_Meat bowl with a sound, and later copy this instance's
 * three step values into GameManager. The btn9 path is a timed chain (F_Oil at 2 s, Animation_P10
 * at 4 s, Fried_Chicken at 6 s, Cook at 11 s) that ends by recolouring the fried pieces and moving
 * the plate.
 */
using UnityEngine;

//Script cho cacs button tren bep bat noi

public class Button_Enable : MonoBehaviour {
	public GameManager control;
	public int intMouse;
	public int intButton;
	public int intImage;
	//animation
	GameObject p1;
	GameObject p2;
	GameObject p3;
	GameObject p4;
	GameObject p6;
	GameObject p7;
	GameObject p9;
	GameObject p10;
		//animation fried chicken
	public Chicken_Meat ChickenMeatBowl;
	//thay doi hinh anh cac tai san dac biet trog qua trinh nau 
	public Sprite PotEmptySprite;
	public GameObject PotObject;

	//color chicken
	public GameObject[] fried_chicken;
	//am thanh
	public AudioClips AudioManager;
	//color chicken follow breading
	public Sprite FriedSprite1;public Sprite FriedSprite2;public Sprite FriedSprite3;public Sprite FriedSprite4;public Sprite FriedSprite5;
	// Use this for initialization
	void Start () {
		control = GameObject.FindGameObjectWithTag ("GM").GetComponent<GameManager> ();
		// The bowl is looked up only in the Fried_Chicken scene, so the F_ callbacks and
		// Fried_Chicken, which read its arrays, depend on running there.
		if (Application.loadedLevelName == "Fried_Chicken") {
			ChickenMeatBowl = GameObject.FindGameObjectWithTag ("Bowl").GetComponent<Chicken_Meat> ();
		}
		//gan cac gameobject den cac bien cua script
		p1 = GameObject.Find ("p1");
		p2 = GameObject.Find ("p2");
		p3 = GameObject.Find ("p3");
		p4 = GameObject.Find ("p4");
		p6 = GameObject.Find ("p6");
		p7 = GameObject.Find ("p7");
		p9 = GameObject.Find ("p9");
		p10 = GameObject.Find ("p10");
		PotObject = GameObject.Find ("pot");
		// Captured once here; Cook swaps sprites only on the objects tagged at startup, picking
		// each by its exact name.
		fried_chicken = GameObject.FindGameObjectsWithTag ("Fried_Chicken");
		AudioManager = GameObject.FindGameObjectWithTag ("Audio").GetComponent<AudioClips> ();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnMouseDown(){
		// Branches are chosen by the object's name, so one script serves every button. Invoke
		// takes method names as strings, so renaming a callback silently stops it. intButton is
		// zeroed at once and restored only when Complete runs 4 s later, after the 2 s fade has
		// begun.
		if (gameObject.name == "btn1") {
			control.intButton = 0;
			p1.GetComponent<Animator>().enabled = true;
			Invoke("Complete", 4f);
			Invoke("F_Meat_1" , 2f);
		}
		if (gameObject.name == "btn2") {
			control.intButton = 0;
			p2.GetComponent<Animator>().enabled = true;
			Invoke("Complete", 4f);
			Invoke("F_Rise_1" , 2f);
		}
		if (gameObject.name == "btn3") {
			control.intButton = 0;
			p3.GetComponent<Animator>().enabled = true;
			Invoke("Complete", 4f);
			Invoke("F_Pep_1" , 2f);
		}
		if (gameObject.name == "btn4") {
			control.intButton = 0;
			p4.GetComponent<Animator>().enabled = true;
			Invoke("Complete", 4f);
			Invoke("F_Water_1" , 2f); 
		}
		// btn5 and btn8 only advance the step, after 0.1 s or immediately, with no animation.
		if (gameObject.name == "btn5") {
			Invoke("Complete", 0.1f);
		}
		if (gameObject.name == "btn6") {
			control.intButton = 0;
			p6.GetComponent<Animator>().enabled = true;
			Invoke("Complete", 4f);
			Invoke("F_Floor_1" , 2f);
			// A zero scale makes this button invisible while leaving it active.
			gameObject.transform.localScale = new Vector3(0,0,0);
		}
		if (gameObject.name == "btn7") {
			control.intButton = 0;
			p7.GetComponent<Animator>().enabled = true;
			Invoke("Complete", 5f);
			Invoke ("F_Water_2", 2f);
		}
		if (gameObject.name == "btn8") {
			Complete();
		}
		// btn9 never calls Complete; its step ends in Cook, which sets intMouse to 10 directly.
		if (gameObject.name == "btn9") {
			PotObject.GetComponent<SpriteRenderer>().sprite = PotEmptySprite;
			p9.GetComponent<Animator>().enabled = true;
			GameObject cap = GameObject.Find("nut");
			cap.transform.localScale = new Vector3(0.8f,0.8f,0);
			control.intButton = 0;
			Invoke("F_Oil" , 2f);
			Invoke("Animation_P10" , 4f);
			AudioSource.PlayClipAtPoint(AudioManager.batbep, transform.position);
		}
	}

	/// <summary>
	/// Publishes this button's configured values to GameManager, which is how a finished step hands
	/// control on.
	/// </summary>
	void Complete(){
		control.intMouse = intMouse;
		control.intButton = intButton;
		control.intImage = intImage;
	}
	//fried_chicken
	void F_Meat_1(){
		// FadeTo to alpha 1 over 2 s reveals the bowl's layer for this ingredient; an empty array
		// only plays the sound.
		foreach (GameObject item in ChickenMeatBowl.f_meat_1) {
			iTween.FadeTo(item, 1f, 2f);
		}
		AudioSource.PlayClipAtPoint(AudioManager.cho_ga_vao, transform.position);
	}
	void F_Rise_1(){
		foreach (GameObject item in ChickenMeatBowl.f_rice_1) {
			iTween.FadeTo(item, 1f, 2f);
		}
		AudioSource.PlayClipAtPoint(AudioManager.rac_gia_vi, transform.position);
	}
	void F_Pep_1(){
		foreach (GameObject item in ChickenMeatBowl.FriedPepper1) {
			iTween.FadeTo(item, 1f, 2f);
		}
		AudioSource.PlayClipAtPoint(AudioManager.rac_gia_vi, transform.position);
	}
	void F_Water_1(){
		foreach (GameObject item in ChickenMeatBowl.f_water_1) {
			iTween.FadeTo(item, 1f, 2f);
		}
		AudioSource.PlayClipAtPoint(AudioManager.cho_nuoc_sua_vao, transform.position);
	}
	void F_Floor_1(){
		foreach (GameObject item in ChickenMeatBowl.f_floor_1) {
			iTween.FadeTo(item, 1f, 2f);
		}
		AudioSource.PlayClipAtPoint(AudioManager.cho_bot_vao, transform.position);
	} 
	void F_Water_2(){
		foreach (GameObject item in ChickenMeatBowl.f_water_2) {
			iTween.FadeTo(item, 1f, 2f);
		}
		AudioSource.PlayClipAtPoint(AudioManager.cho_nuoc_sua_vao, transform.position);
	}
	void F_Oil (){
		foreach (GameObject item in ChickenMeatBowl.FriedOil1) {
			iTween.FadeTo(item, 1f, 2f);
		}
		AudioSource.PlayClipAtPoint(AudioManager.cho_dau_nuoc_sot_vao, transform.position);

		// Puts the boiling clip on the pot's own AudioSource, which Fried_Chicken later replaces
		// and Cook clears.
		PotObject.GetComponent<AudioSource>().clip = AudioManager.dau_soi;
			PotObject.GetComponent<AudioSource>().Play();
	}
	void Animation_P10(){
		p10.GetComponent<Animator>().enabled = true;
		// Fried_Chicken runs 2 s after the p10 animator starts, 6 s after the btn9 click.
		Invoke("Fried_Chicken", 2f);
	}

	void Fried_Chicken(){
		foreach (GameObject item in ChickenMeatBowl.fried_chicken) {
			iTween.FadeTo(item, 1f, 2f);
		}
		GameObject fried_ = GameObject.Find ("fried_chicken");
		fried_.GetComponent<Animator> ().Play ("fried_1");
		// Cook runs 5 s later, 11 s after the btn9 click, while fried_1 plays.
		Invoke ("Cook" , 5f);
		PotObject.GetComponent<AudioSource>().clip = AudioManager.ga_soi_trong_dau;
		PotObject.GetComponent<AudioSource>().Play();
	}
	void Cook(){
		// Each of the five names maps to one FriedSprite; pieces with other names keep their
		// sprite.
		for (int i = 0; i < fried_chicken.Length ;i++){
			if(fried_chicken[i].name == "mf_fried_1_0"){
				fried_chicken[i].GetComponent<SpriteRenderer>().sprite = FriedSprite1;
			}
			if(fried_chicken[i].name == "mf_fried_1_1"){
				fried_chicken[i].GetComponent<SpriteRenderer>().sprite = FriedSprite2;
			}
			if(fried_chicken[i].name == "mf_fried_1_2"){
				fried_chicken[i].GetComponent<SpriteRenderer>().sprite = FriedSprite3;
			}
			if(fried_chicken[i].name == "mf_fried_1_3"){
				fried_chicken[i].GetComponent<SpriteRenderer>().sprite = FriedSprite4;
			}
			if(fried_chicken[i].name == "mf_fried_1_4"){
				fried_chicken[i].GetComponent<SpriteRenderer>().sprite = FriedSprite5;
			}
		}

		control.intMouse = 10;

		GameObject f_plate3 = GameObject.Find("f_plate3");
		f_plate3.transform.localPosition = new Vector3(-0.99f,-4.13f,0f);
		// With a null clip, Play leaves the pot's source without the frying sound set earlier.
		PotObject.GetComponent<AudioSource> ().clip = null;
		PotObject.GetComponent<AudioSource> ().Play ();
	}
}
