/*
 * Runs the cutting board. Each time a vegetable enters this trigger, a shared counter advances its
 * sprite through a list and shows one more cut piece. When the sprite assigned is null, the
 * vegetable is hidden and the next one is activated 0.5 s later. The order is onion, c_mushroom,
 * c_garlic, then c_a0, whose end publishes the step values to GameManager and moves the board and
 * pan. Update separately resets a vegetable to its first sprite once it shows list entry 4.
 */
using UnityEngine;

public class Vegetables_Collision : MonoBehaviour {
	public GameManager control;
	public int intMouse;
	public int intButton;
	public int intImage;
	//mang trung gian
	public Sprite[] listOnion;
	public Sprite[] listMushroom;
	public Sprite[] listGarlic;
	public Sprite[] listA;
	// gan do an
	public GameObject onion;
	public GameObject c_mushroom;
	public GameObject c_garlic;
	public GameObject AVegetableObject;
	//mang ban dau
	public Sprite first_onion;
	public Sprite first_mushroom;
	public Sprite first_garlic;
	public Sprite first_A;
	//mang lat
	public GameObject[] cut_onion;
	public GameObject[] cut_mushroom;
	public GameObject[] cut_garlic;
	public GameObject[] CutAVegetableObjects;
	//Vegetables_Plate
	public GameObject cp_mushroom;
	public GameObject AVegetablePlate;
	public GameObject cp_garlic;
	//c_plate is vegetables men are cut
	public Sprite c_plate;
	//dem
	int count = -1;
	// Use this for initialization
	void Start () {
		control = GameObject.FindGameObjectWithTag ("GM").GetComponent<GameManager> ();
		// Transform.FindChild is used so inactive children can still be found.
		onion = GameObject.Find ("vegetables").transform.FindChild ("onion").gameObject;
		c_mushroom = GameObject.Find ("vegetables").transform.FindChild ("c_mushroom").gameObject;
		c_garlic = GameObject.Find ("vegetables").transform.FindChild ("c_garlic").gameObject;
		AVegetableObject = GameObject.Find ("vegetables").transform.FindChild ("c_a0").gameObject;
		cp_mushroom = GameObject.Find ("cp_mushroom");
		AVegetablePlate = GameObject.Find ("cp_A");
		cp_garlic = GameObject.Find ("cp_garlic");
	}
	
	// Update is called once per frame
	void Update () {
		// Example: the fifth hit sets count to 4 and the onion's sprite to listOnion[4]; Update
		// then schedules F_Onion, which puts first_onion back after 0.2 s while count stays 4.
		if (onion.activeSelf && onion.GetComponent<SpriteRenderer>().sprite == listOnion[4]) {
			Invoke("F_Onion" , 0.2f);
		}
		if (c_mushroom.activeSelf && c_mushroom.GetComponent<SpriteRenderer>().sprite == listMushroom[4]) {
			Invoke("F_Mushroom" , 0.2f);
		}
		if (c_garlic.activeSelf && c_garlic.GetComponent<SpriteRenderer>().sprite == listGarlic[4]) {
			Invoke("F_Garlic" , 0.2f);
		}
		if (AVegetableObject.activeSelf && AVegetableObject.GetComponent<SpriteRenderer>().sprite == listA[4]) {
			Invoke("F_A0" , 0.2f);
		}
	}
	void F_Onion(){
		onion.GetComponent<SpriteRenderer> ().sprite = first_onion;
	}
	void F_Mushroom(){
		c_mushroom.GetComponent<SpriteRenderer> ().sprite = first_mushroom;
	}
	void F_Garlic(){
		c_garlic.GetComponent<SpriteRenderer> ().sprite = first_garlic;
	}
	void F_A0(){
		AVegetableObject.GetComponent<SpriteRenderer> ().sprite = first_A;
	}
	//Hanh la
	void OnTriggerEnter2D(Collider2D other){
		if (other.gameObject.name == "onion") {
			count++;
			// Indices past the list's end leave the sprite unchanged, so the finish check below
			// only fires on an explicit null entry.
			for (int i = 0; i < listOnion.Length; i++) {
				if(count == i){
					other.gameObject.GetComponent<SpriteRenderer> ().sprite = listOnion [i];
				} 
			}
			for (int i = 0; i < cut_onion.Length; i++) {
				if(i == count){
					cut_onion[i].SetActive(true);
				}
			}
			// On finish, the counter returns to -1 and all cut pieces are hidden before the next
			// vegetable appears, so that vegetable starts from index 0.
			if(other.gameObject.GetComponent<SpriteRenderer>().sprite == null){
				other.gameObject.SetActive (false);
				count = - 1;
				for (int x = 0; x < cut_onion.Length; x++) {
					cut_onion[x].SetActive(false);
				}
				Invoke ("Mushroom" , 0.5f);
			}
			GetComponent<AudioSource>().Play();
		}
		//Nam
		if (other.gameObject.name == "c_mushroom") {
			count++;
			for (int i = 0; i < listMushroom.Length; i++) {
				if(count == i){
					other.gameObject.GetComponent<SpriteRenderer> ().sprite = listMushroom [i];
				} 
			}
			for (int i = 0; i < cut_mushroom.Length; i++) {
				if(i == count){
					cut_mushroom[i].SetActive(true);
				}
			}
			if(other.gameObject.GetComponent<SpriteRenderer>().sprite == null){
				other.gameObject.SetActive (false);
				count = - 1;
				for (int x = 0; x < cut_mushroom.Length; x++) {
					cut_mushroom[x].SetActive(false);
				}
				Invoke ("Garlic" , 0.5f);
			}
			GetComponent<AudioSource>().Play();
		}
		//Toi
		if (other.gameObject.name == "c_garlic") {
			count++;
			for (int i = 0; i < listGarlic.Length; i++) {
				if(count == i){
					other.gameObject.GetComponent<SpriteRenderer> ().sprite = listGarlic [i];
				} 
			}
			for (int i = 0; i < cut_garlic.Length; i++) {
				if(i == count){
					cut_garlic[i].SetActive(true);
				}
			}
			if(other.gameObject.GetComponent<SpriteRenderer>().sprite == null){
				other.gameObject.SetActive (false);
				count = -1;
				for (int x = 0; x < cut_garlic.Length; x++) {
					cut_garlic[x].SetActive(false);
				}
				Invoke ("A0" , 0.5f);
			}
			GetComponent<AudioSource>().Play();
		}
		//rom
		if (other.gameObject.name == "c_a0") {
			count++;
			for (int i = 0; i < listA.Length; i++) {
				if(count == i){
					other.gameObject.GetComponent<SpriteRenderer> ().sprite = listA [i];
				} 
			}
			for (int i = 0; i < CutAVegetableObjects.Length; i++) {
				if(i == count){
					CutAVegetableObjects[i].SetActive(true);
				}
			}
			// c_a0 is last: instead of scheduling another vegetable it calls Complete and clears
			// the board.
			if(other.gameObject.GetComponent<SpriteRenderer>().sprite == null){
				for (int x = 0; x < CutAVegetableObjects.Length; x++) {
					CutAVegetableObjects[x].SetActive(false);
				}
				other.gameObject.SetActive (false);
				Complete();
				GameObject plate = GameObject.Find("plate");			
				plate.SetActive (false);
				GameObject o_cutting = GameObject.Find("o_cutting");
				o_cutting.transform.localScale = new Vector3(0f,0f,0f);

				GameObject c_pan = GameObject.Find("c_pan");
				c_pan.transform.localPosition = new Vector3(-0.034f, -2.232f, 0f);
			}
			GetComponent<AudioSource>().Play();
		}
	}
	/// <summary>
	/// Activates the next vegetable and sets its plate to the c_plate sprite.
	/// </summary>
	void Mushroom(){
		c_mushroom.SetActive (true);
		cp_mushroom.GetComponent<SpriteRenderer> ().sprite = c_plate;
	}
	void Garlic(){
		c_garlic.SetActive (true);
		cp_garlic.GetComponent<SpriteRenderer> ().sprite = c_plate;
	}
	void A0(){
		AVegetableObject.SetActive (true);
		AVegetablePlate.GetComponent<SpriteRenderer> ().sprite = c_plate;
	}

	/// <summary>
	/// Hands the configured step values to GameManager, as in the other step scripts.
	/// </summary>
	void Complete(){
		control.intMouse = intMouse;
		control.intButton = intButton;
		control.intImage = intImage;
	}
}
