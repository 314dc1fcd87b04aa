/*
 * Runs the final tong step. Picking a piece tagged Fried_Chicken puts the fried wing or drum
 * sprite on the tongs, hides the piece, turns off every fried piece's collider and turns on the
 * Plate_3 collider. Touching Plate_3 shows the next entry of Fried_canh or Fried_dui and reverses
 * those colliders. After five drops, all three GameManager values are set to 0, the plate is
 * moved, the pot is hidden and F_btnNext is shown.
 */
using UnityEngine;

public class FryingPicker : MonoBehaviour {

	public GameManager control;
	public int intMouse;
	public int intButton;
	public int intImage;
	public Sprite FriedDrumSprite;
	public Sprite FriedWingSprite;
	public Sprite idle;
	public GameObject[] Fried_canh;
	public GameObject[] Fried_dui;
	public GameObject f_plate3;
	public GameObject[] fried_chicken;
	int count_complete;

	int count_canh = -1;
	int count_dui = -1;

	void Start () {
		control = GameObject.FindGameObjectWithTag("GM").GetComponent<GameManager>();
		// The pieces are found while still active. Later SetActive(false) calls do not remove them
		// from the array, so the collider loops still reach hidden pieces.
		fried_chicken = GameObject.FindGameObjectsWithTag ("Fried_Chicken");
		f_plate3 = GameObject.FindWithTag ("Plate_3");
	}
	

	void Update () {
	
	}

	void OnTriggerEnter2D(Collider2D info){
		if (info.gameObject.tag == "Fried_Chicken") {
			// Only mf_fried_1_2 and mf_fried_1_3 count as wings; every other fried piece gets
			// FriedDrumSprite.
			if (info.gameObject.name == "mf_fried_1_2" ||  info.gameObject.name == "mf_fried_1_3") {
				transform.parent.gameObject.GetComponent<SpriteRenderer> ().sprite = FriedWingSprite;
			} else {
				transform.parent.gameObject.GetComponent<SpriteRenderer> ().sprite = FriedDrumSprite;
			}

			info.gameObject.SetActive (false);

			foreach (GameObject o in fried_chicken) {
				o.GetComponent<Collider2D> ().enabled = false;
			}

			f_plate3.GetComponent<Collider2D>().enabled = true;
			gameObject.GetComponent<AudioSource>().Play();
		}

		if (info.gameObject.tag == "Plate_3") {

			// The counters start at -1, so each kind's first drop shows index 0. Setting idle here
			// stops the drum check below from matching on the same drop.
			if (transform.parent.gameObject.GetComponent<SpriteRenderer> ().sprite == FriedWingSprite) {
				count_canh++;
				for (int i = 0; i < Fried_canh.Length; i++) {
					if (i == count_canh) {
						Fried_canh [i].SetActive (true);
						transform.parent.gameObject.GetComponent<SpriteRenderer> ().sprite = idle;
					}
				}
			}

			if (transform.parent.gameObject.GetComponent<SpriteRenderer> ().sprite == FriedDrumSprite) {
				count_dui++;
				for (int i = 0; i < Fried_dui.Length; i++) {
					if (i == count_dui) {
						Fried_dui [i].SetActive (true);
						transform.parent.gameObject.GetComponent<SpriteRenderer> ().sprite = idle;
					}
				}
			}

			f_plate3.GetComponent<Collider2D>().enabled = false;

			foreach (GameObject o in fried_chicken) {
				o.GetComponent<Collider2D> ().enabled = true;
			}

			count_complete++;

			// Each drop adds one, so the fifth drop ends the tutorial's last step.
			if (count_complete == 5) {
				control.intButton = 0;
				control.intImage = 0;
				control.intMouse = 0;

				f_plate3.transform.localPosition = new Vector3 (0.0f, -2.29f, 0.0f);

				GameObject pot = GameObject.Find ("pot");
				pot.SetActive (false);

				// GameObject.Find skips inactive objects, but a child lookup through the transform
				// also reaches inactive children, so the hidden next button is found through its
				// active parent.
				GameObject next = GameObject.Find ("button").transform.FindChild ("F_btnNext").gameObject;
				next.SetActive (true);
			}
		}
	}
}
