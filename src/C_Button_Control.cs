/*
 * Handles clicks on cooking buttons, telling them apart by GameObject name. A click plays the
 * button's animation. After 1 second a routine fades in that ingredient's tagged sprites and plays
 * its sounds. After 3 seconds Complete hands this button's step values to the GameManager. Start
 * must find the objects tagged GM and Audio before any click.
 */
using UnityEngine;

public class C_Button_Control : MonoBehaviour
{
		public GameManager control;
		/// <summary>
		/// Set per button in the Inspector and copied to the GameManager only by Complete.
		/// </summary>
		public int intMouse;
		public int intButton;
		public int intImage;
		
		public  AudioClips audioBank;
		
		
		/// <summary>
		/// Set in the Inspector. Each routine puts one of these on c_pan's AudioSource, which
		/// replaces whatever clip was playing.
		/// </summary>
		public AudioClip dau_soi;
		public AudioClip dau_co1_item;
		public AudioClip dau_co2_item;
		public AudioClip dau_co3_item;
		// Use this for initialization
		void Start ()
		{
				control = GameObject.FindGameObjectWithTag ("GM").GetComponent<GameManager> ();
				audioBank = GameObject.FindGameObjectWithTag ("Audio").GetComponent<AudioClips> ();
		}
	
		// Update is called once per frame
		void Update ()
		{
		}
	
		void OnMouseDown ()
		{
				// Only exact names get a response. A button with any other name does nothing when
				// clicked.
				if (name == "btn9") {
						
						GameObject nut = GameObject.Find ("nut");
						nut.transform.localScale = new Vector3 (0.8f, 0.8f, 0);
						
						GameObject fire = GameObject.Find ("fire");
						fire.transform.localScale = new Vector3 (0.8f, 0.8f, 0);
				
						// Zeroed at once, then set to this button's intButton by Complete 0.5
						// seconds later.
						control.intButton = 0;
						// Invoke looks up the method by its string name, so renaming Complete or
						// the ingredient routines stops them from running without any error.
						Invoke ("Complete", 0.5f);
						AudioSource.PlayClipAtPoint(audioBank.batbep, transform.position);
				}
				if (name == "btn61") {
						gameObject.GetComponent<Animator> ().Play ("btn61_2");
						Invoke ("Complete", 3);
						// The ingredient starts at 1 second and its 2-second fade ends at 3
						// seconds, just as Complete runs.
						Invoke ("C_Oil", 1);
						
				}
				if (name == "btn62") {
						gameObject.GetComponent<Animator> ().Play ("btn62_2");
						Invoke ("Complete", 3);
						Invoke ("C_Vege", 1);
				}
				if (name == "btn63") {
						gameObject.GetComponent<Animator> ().Play ("btn63_2");
						Invoke ("Complete", 3);
						Invoke ("C_Milk", 1);
						AudioSource.PlayClipAtPoint(audioBank.cho_nuoc_sua_vao, transform.position);
				}
				if (name == "btn64") {
						gameObject.GetComponent<Animator> ().Play ("btn64_2");
						Invoke ("Complete", 3);
						Invoke ("C_Cream", 1);
						AudioSource.PlayClipAtPoint(audioBank.cho_nuoc_sua_vao, transform.position);
				}
				if (name == "btn65") {
						gameObject.GetComponent<Animator> ().Play ("btn65_2");
						Invoke ("Complete", 3);
						Invoke ("C_Meat_1", 1);
				}
				
		}
		
		
		void Complete ()
		{  
				// All three values are written together, so the GameManager sees one consistent
				// step.
				control.intMouse = intMouse;
				control.intButton = intButton;
				control.intImage = intImage;
		}
		void C_Oil ()
		{
				GameObject[] c_oils = GameObject.FindGameObjectsWithTag ("C_Oil");
				foreach (GameObject c_oil in c_oils) {
						// Fades each object to alpha 1, full opacity, over 2 seconds.
						iTween.FadeTo (c_oil, 1, 2);
				}
				GameObject pan = GameObject.Find ("c_pan");
				// Setting the clip and then calling Play restarts the pan sound with this
				// ingredient's clip.
				pan.GetComponent<AudioSource> ().clip = dau_soi;
				pan.GetComponent<AudioSource> ().Play ();
				AudioSource.PlayClipAtPoint(audioBank.cho_dau_nuoc_sot_vao, transform.position);
		}
		void C_Vege ()
		{
				GameObject[] c_veges = GameObject.FindGameObjectsWithTag ("C_Vege");
				foreach (GameObject c_vege in c_veges) {
						iTween.FadeTo (c_vege, 1, 2);
				}
				GameObject pan = GameObject.Find ("c_pan");
				pan.GetComponent<AudioSource> ().clip = dau_co1_item;
				pan.GetComponent<AudioSource> ().Play ();
				AudioSource.PlayClipAtPoint(audioBank.cho_them_item, transform.position);
		}
		void C_Milk ()
		{
				GameObject[] c_milks = GameObject.FindGameObjectsWithTag ("C_Milk");
				foreach (GameObject c_milk in c_milks) {
						iTween.FadeTo (c_milk, 1, 2);
				}
				GameObject pan = GameObject.Find ("c_pan");
				pan.GetComponent<AudioSource> ().clip = dau_co2_item;
				pan.GetComponent<AudioSource> ().Play ();
		}
		void C_Cream ()
		{
				GameObject[] c_creams = GameObject.FindGameObjectsWithTag ("C_Cream");
				foreach (GameObject c_cream in c_creams) {
						iTween.FadeTo (c_cream, 1, 2);
				}
				GameObject pan = GameObject.Find ("c_pan");
				pan.GetComponent<AudioSource> ().clip = dau_co3_item;
				pan.GetComponent<AudioSource> ().Play ();
		}
		void C_Meat_1 ()
		{
				GameObject[] sp_meat_1s = GameObject.FindGameObjectsWithTag ("SP_Meat_1");
				foreach (GameObject sp_meat_1 in sp_meat_1s) {
						iTween.FadeTo (sp_meat_1, 1, 2);
				}
				// Unlike the other routines, this one leaves the pan's AudioSource unchanged.
				AudioSource.PlayClipAtPoint(audioBank.cho_ga_vao, transform.position);
		}
}
