/*
 * Fills a box. Start reveals each tray chicken whose LoadLevel flag is set and clears that flag.
 * OnTriggerEnter2D reacts to items dropped into this trigger: it shows the matching item in the
 * box, hides the dropped one and sets a flag. Update watches those flags; once a chicken plus any
 * drink or spice has arrived, it enables the box's collider, disables its collision child's
 * collider and clears the flags.
 */
using UnityEngine;

public class Chicken_Check : MonoBehaviour {
	//Ga san
	public GameObject f_chicken_1;
	public GameObject o_chicken_1;
	public GameObject g_chicken_1;
	public GameObject s_chicken_1;
	public GameObject ss_chicken_1;
	public GameObject c_chicken_1;
	//hop chua
	public GameObject[] box;
	public GameObject _box;
	//doc cai gi thi bat bien do in ra
	bool check_chicken = false;
	bool drink = false;
	bool spices_1 = false;
	bool spices_2 = false;
	
	// Use this for initialization
	void Start () {
		//lay gameobject
		//ga chien
		f_chicken_1 = GameObject.Find ("trays").transform.FindChild ("f_chicken_1").gameObject;
		o_chicken_1 = GameObject.Find ("trays").transform.FindChild ("o_chicken_1").gameObject;
		g_chicken_1 = GameObject.Find ("trays").transform.FindChild ("g_chicken_1").gameObject;
		s_chicken_1 = GameObject.Find ("trays").transform.FindChild ("s_chicken_1").gameObject;
		ss_chicken_1 = GameObject.Find ("trays").transform.FindChild ("ss_chicken_1").gameObject;
		c_chicken_1 = GameObject.Find ("trays").transform.FindChild ("c_chicken_1").gameObject;
		//lay gameobject
		_box = GameObject.Find ("box");
		//ga chien
		if (LoadLevel.Fried_Chicken) {
			f_chicken_1.SetActive (true);
			LoadLevel.Fried_Chicken = false;
		}
		if (LoadLevel.Sping_Onion_Chicken) {
			o_chicken_1.SetActive (true);
			LoadLevel.Sping_Onion_Chicken = false;
		}
		if (LoadLevel.Garlic_Chicken) {
			g_chicken_1.SetActive (true);
			LoadLevel.Garlic_Chicken = false;
		}
		if (LoadLevel.Spicy_Chicken) {
			s_chicken_1.SetActive (true);
			LoadLevel.Spicy_Chicken = false;
		}
		if (LoadLevel.Sweet_And_Sour_Chicken) {
			ss_chicken_1.SetActive (true);
			LoadLevel.Sweet_And_Sour_Chicken = false;
		}
		if (LoadLevel.Cream_Chicken) {
			c_chicken_1.SetActive (true);
			LoadLevel.Cream_Chicken = false;
		}
	}
	void Update () {
		if (check_chicken == true) {
			// Example: dropping f_chicken_1 then spices_1 sets check_chicken and spices_1, so the
			// next frame enables the box; a drink alone leaves check_chicken false and nothing
			// changes.
			if(drink == true || spices_1 == true || spices_2 == true){
				_box.GetComponent<Collider2D> ().
					enabled = true;
				check_chicken = false;
				drink = false;
				spices_1 = false;
				spices_2 = false;

				GameObject collision = GameObject.Find("box").transform.FindChild("collision").gameObject;
				collision.GetComponent<Collider2D>().enabled = false;
			}

		}
	}
	// xuat hien o hop
	void OnTriggerEnter2D(Collider2D other){
		if (other.gameObject.name == "f_chicken_1") {
			//ga chien chia khay
			foreach (GameObject box1 in box){
				if(box1.name == "f_chicken_2"){
					box1.gameObject.SetActive(true);
				}
			}
			// The dropped tray item is deactivated, so it cannot enter the trigger again.
			other.gameObject.SetActive(false);
			check_chicken = true;
		}
		//ga chien hanh toi
		if (other.gameObject.name == "o_chicken_1") {
			//ga chien chia khay
			foreach (GameObject box1 in box){
				if(box1.name == "o_chicken_2"){
					box1.gameObject.SetActive(true);
				}
			}
			other.gameObject.SetActive(false);
			check_chicken = true;
		}
		//ga chien toi
		if (other.gameObject.name == "g_chicken_1") {
			//ga chien chia khay
			foreach (GameObject box1 in box){
				if(box1.name == "g_chicken_2"){
					box1.gameObject.SetActive(true);
				}
			}
			other.gameObject.SetActive(false);
			check_chicken = true;
		}
		//ga chien cay
		if (other.gameObject.name == "s_chicken_1") {
			//ga chien chia khay
			foreach (GameObject box1 in box){
				if(box1.name == "s_chicken_2"){
					box1.gameObject.SetActive(true);
				}
			}
			other.gameObject.SetActive(false);
			check_chicken = true;
		}
		//ga chien chua ngot
		if (other.gameObject.name == "ss_chicken_1") {
			//ga chien chia khay
			foreach (GameObject box1 in box){
				if(box1.name == "ss_chicken_2"){
					box1.gameObject.SetActive(true);
				}
			}
			other.gameObject.SetActive(false);
			check_chicken = true;
		}
		//ga kem
		if (other.gameObject.name == "c_chicken_1") {
			//ga chien chia khay
			foreach (GameObject box1 in box){
				if(box1.name == "c_chicken_2"){
					box1.gameObject.SetActive(true);
				}
			}
			other.gameObject.SetActive(false);
			check_chicken = true;
		}

		//Thuc uong
		if (other.gameObject.name == "soda") {
			// Only the drink matching the dropped object's name stays active under p1; the others
			// are hidden, so a later drink replaces the earlier one.
			GameObject p1 = GameObject.Find ("p1");
			foreach (Transform drink in p1.transform) {
				if(drink.name == other.name){
					drink.gameObject.SetActive(true);
				}
				else {
					drink.gameObject.SetActive(false);
				}
			}

			//tra vat the va hien thi o hop
			other.gameObject.SetActive(false);
			drink = true;
		}
		//o long ly
		if (other.gameObject.name == "lemonade") {
			GameObject p1 = GameObject.Find ("p1");
			foreach (Transform drink in p1.transform) {
				if(other.name == drink.name){
					drink.gameObject.SetActive(true);
				}
				else {
					drink.gameObject.SetActive(false);
				}
			}
			other.gameObject.SetActive(false);
			drink = true;
		}

		//chọn gia vi
		if (other.gameObject.name == "spices_2") {
			// Unlike drinks, spices only activate their match and hide nothing, so both spices can
			// show at once.
			GameObject p2 = GameObject.Find("p2");
			foreach (Transform spices in p2.transform){
				if(other.name == spices.name){
					spices.gameObject.SetActive(true);
				}
			}
			other.gameObject.SetActive(false);
			spices_2 = true;
		}
		if (other.gameObject.name == "spices_1") {
			GameObject p2 = GameObject.Find("p2");
			foreach (Transform spices in p2.transform){
				if(other.name == spices.name){
					spices.gameObject.SetActive(true);
				}
			}
			other.gameObject.SetActive(false);
			spices_1 = true;
		}
	}
}
