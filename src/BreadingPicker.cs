/*
 * Runs the breading step. Picking a seasoned piece (tag F_Seasoned) puts the seasoned sprite on
 * the tongs, highlights the bowl and turns off the F_Seasoned_2 colliders. Touching the bowl swaps
 * to the breaded sprite and highlights f_plate2. Touching Plate_2 shows the next breaded piece and
 * turns the pickups back on. count_complete rises once on each pick and once on each drop, so 10
 * means five pieces are done. At that point the plates and bowl are hidden, the prompts are set to
 * image 9, button 9 and mouse 0, and the pot is moved into place.
 */
using UnityEngine;

public class BreadingPicker : MonoBehaviour {
	
	public GameManager control;
	public int intMouse;
	public int intButton;
	public int intImage;
	public Sprite BreadedDrumSprite;
	public Sprite B_kep_canh;
	public Sprite SeasonedDrumSprite;
	public Sprite S_kep_canh;
	public Sprite idle;
	public GameObject f_plate2;
	public GameObject f_plate;
	public GameObject f_bowl_2;
	public GameObject[] F_Seasoned;
	public GameObject[] F_Breaded_canh;
	public GameObject[] F_Breaded_dui;
	public GameObject[] F_Seasoned_2;
	int count_complete;

	/// <summary>
	/// Both counters start at -1, so the first piece of each kind goes to index 0.
	/// </summary>
	int count_canh = -1;
	int count_dui = -1;

	void Start () {
		control = GameObject.FindGameObjectWithTag("GM").GetComponent<GameManager>();
		f_plate2 = GameObject.Find ("f_plate2");
		f_plate = GameObject.Find ("f_plate");
		f_bowl_2 = GameObject.Find ("f_bowl_2");

	}
	

	
	void Update () {
		
	}


	void OnTriggerEnter2D(Collider2D other) {
		if (other.gameObject.tag == "F_Seasoned") {
			// Only m_final_1_c is handled as S_kep_canh; every other seasoned piece gets
			// SeasonedDrumSprite.
			if (other.gameObject.name == "m_final_1_c") {
				transform.parent.gameObject.GetComponent<SpriteRenderer> ().sprite = S_kep_canh;
			} else {
				transform.parent.gameObject.GetComponent<SpriteRenderer> ().sprite = SeasonedDrumSprite;
			}

			other.gameObject.SetActive(false);

			f_plate.GetComponent<Animator> ().enabled = false;
			f_plate2.GetComponent<Animator> ().enabled = false;
			f_bowl_2.GetComponent<Animator> ().enabled = true;
			f_bowl_2.GetComponent<Collider2D> ().enabled = true;

			foreach (GameObject o in F_Seasoned_2) {
				o.GetComponent<Collider2D> ().enabled = false;
			}
			count_complete++;
		
		}

		// The bowl changes only the seasoned sprites; any other sprite on the tongs is left as it
		// is, but f_plate2 is still highlighted.
		if (other.gameObject.tag == "Bowl") {
			if (transform.parent.gameObject.GetComponent<SpriteRenderer> ().sprite == S_kep_canh) {
				transform.parent.gameObject.GetComponent<SpriteRenderer> ().sprite = B_kep_canh;
			} else if (transform.parent.gameObject.GetComponent<SpriteRenderer> ().sprite == SeasonedDrumSprite) {
				transform.parent.gameObject.GetComponent<SpriteRenderer> ().sprite = BreadedDrumSprite;
			}

			f_bowl_2.GetComponent<Animator> ().enabled = false;
			f_bowl_2.GetComponent<Collider2D> ().enabled = false;

			f_plate2.GetComponent<Animator> ().enabled = true;
			f_plate2.GetComponent<Collider2D> ().enabled = true;
			gameObject.GetComponent<AudioSource>().Play();
		}


		

		if (other.gameObject.tag == "Plate_2") {

			// Setting idle inside this branch stops the BreadedDrumSprite check below from also
			// matching on the same drop.
			if (transform.parent.gameObject.GetComponent<SpriteRenderer> ().sprite == B_kep_canh) {
				count_canh++;
				for (int i = 0; i < F_Breaded_canh.Length; i++) {
					if (i == count_canh) {
						F_Breaded_canh [i].SetActive (true);
						transform.parent.gameObject.GetComponent<SpriteRenderer> ().sprite = idle;
					}
				}
			}
			if (transform.parent.gameObject.GetComponent<SpriteRenderer> ().sprite == BreadedDrumSprite) {
				count_dui++;
				for (int i = 0; i < F_Breaded_dui.Length; i++) {
					if (i == count_dui) {
						F_Breaded_dui [i].SetActive (true);
						transform.parent.gameObject.GetComponent<SpriteRenderer> ().sprite = idle;
					}
				}
			}

			f_plate2.GetComponent<Collider2D> ().enabled = false;
			f_plate2.GetComponent<Animator> ().enabled = false;
			f_plate.GetComponent<Animator> ().enabled = true;

			foreach (GameObject o in F_Seasoned_2) {
				o.GetComponent<Collider2D> ().enabled = true;
			}

			count_complete++;
		}

		// count_complete reaches 10 when all five pieces are done, so f_plate stays highlighted
		// after each earlier drop.
		if (count_complete >= 10) {
			f_plate.GetComponent<Animator> ().enabled = false;
		}

		// Ten counts means five picks and five drops.
		if (count_complete == 10) {
			f_plate.SetActive (false);
			f_bowl_2.SetActive (false);
			f_plate2.SetActive (false);

			control.intImage = 9;
			control.intButton = 9;
			control.intMouse = 0;

			GameObject pot = GameObject.Find ("pot");
			pot.transform.localPosition = new Vector3 (-0.07f, -1.48f, 0);
		}
	}
}
