/*
 * Handles the first tong step. Touching a piece tagged F_meat_1 loads it onto the tongs and turns
 * off every meat collider, so only the plate can be hit next. Touching Plate_1 drops the piece,
 * shows the next entry of F_Seasoned_dui or F_Seasoned_canh, and turns the meat colliders back on.
 * After five drops, Complete runs half a second later to set the next prompts and move the bowls
 * and plate.
 */
using UnityEngine;

public class Pick : MonoBehaviour {

	public GameManager control;
	public int intMouse;
	public int intButton;
	public int intImage;
	public Sprite ChickenDrumSprite;
	public Sprite kep_canh;
	public Sprite idle;
	public GameObject[] F_Seasoned_dui;
	public GameObject[] F_Seasoned_canh;
	public GameObject[] F_meat_1;
	public GameObject f_plate;
	int count_complete;
	/// <summary>
	/// Both counters start at -1, so the first drop of each kind increments them to index 0.
	/// </summary>
	int count_dui = -1;
	int count_canh = -1;

	void Start () {
		control = GameObject.FindGameObjectWithTag("GM").GetComponent<GameManager>();
		f_plate = GameObject.Find ("f_plate");
		F_meat_1 = GameObject.FindGameObjectsWithTag ("F_meat_1");
	
	}
	

	void Update () {

	}

	void Complete(){
		control.intMouse = intMouse;
		// The button number is fixed to 6 here rather than taken from intButton.
		control.intButton = 6;
		control.intImage = intImage;

		GameObject bowl_1 = GameObject.Find ("f_bowl_1");
		// A zero scale hides the bowl while it stays active and findable.
		bowl_1.transform.localScale = new Vector3 (0, 0, 0);

		GameObject bowl_2 = GameObject.Find ("f_bowl_2");
		bowl_2.transform.localPosition = new Vector3 (-1.17f, -1.34f, 1f);

		f_plate.transform.localPosition = new Vector3 (1.22f, -2.78f, 0f);
	}

	void OnTriggerEnter2D(Collider2D other) {
		if (other.gameObject.tag == "F_meat_1") {
			transform.parent.gameObject.GetComponent<Animator> ().Play ("Run");
			// The sprite on the tongs records which kind of piece is held; m_b_0 and m_b_2 select
			// kep_canh, and any other name selects ChickenDrumSprite.
			if (other.gameObject.name == "m_b_0" || other.gameObject.name == "m_b_2") {
				transform.parent.gameObject.GetComponent<SpriteRenderer> ().sprite = kep_canh;
			} else {
				transform.parent.gameObject.GetComponent<SpriteRenderer> ().sprite = ChickenDrumSprite;
			}
			other.gameObject.SetActive(false);

			iTween.MoveTo(f_plate, new Vector3(-1.45f, -1.41f, 0), 0f);
			f_plate.GetComponent<Animator> ().enabled = true;
			f_plate.GetComponent<Collider2D> ().enabled = true;

			foreach (GameObject o in F_meat_1) {
				o.GetComponent<Collider2D> ().enabled = false;
			}
			gameObject.GetComponent<AudioSource>().Play();

		}

		if (other.gameObject.tag == "Plate_1") {
			f_plate.GetComponent<Animator> ().enabled = false;
			f_plate.GetComponent<Collider2D> ().enabled = false;
			transform.parent.gameObject.GetComponent<Animator> ().Play ("Idle");

			count_complete++;

			foreach (GameObject o in F_meat_1) {
				o.GetComponent<Collider2D> ().enabled = true;
			}

			// The loop shows only the entry whose index equals the counter; once the counter
			// passes the array length, nothing is shown and the tongs keep the piece's sprite.
			// Resetting to idle here also stops the kep_canh check below from matching on the same
			// drop.
			if (transform.parent.gameObject.GetComponent<SpriteRenderer> ().sprite == ChickenDrumSprite) {
				count_dui++;
				for (int i = 0; i < F_Seasoned_dui.Length; i++) {
					if (i == count_dui) {
						F_Seasoned_dui [i].SetActive (true);
						transform.parent.gameObject.GetComponent<SpriteRenderer> ().sprite = idle;
					}
				}
			}

			if (transform.parent.gameObject.GetComponent<SpriteRenderer> ().sprite == kep_canh) {
				count_canh++;
				for (int i = 0; i < F_Seasoned_canh.Length; i++) {
					if (i == count_canh) {
						F_Seasoned_canh [i].SetActive (true);
						transform.parent.gameObject.GetComponent<SpriteRenderer> ().sprite = idle;
					}
				}
			}
		}

		// This check runs after every trigger. Five drops finish the step, and Invoke delays
		// Complete by 0.5 seconds.
		if (count_complete == 5) {
			Invoke ("Complete", 0.5f);
		}
	}
}
