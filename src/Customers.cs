/*
 * When the box reaches a customer, hides it, plays a smile clip for every Check_Characters flag
 * that is true and restores the button object's scale; objects tagged SvD are simply hidden on
 * entry.
 */
using UnityEngine;

public class Customers : MonoBehaviour {
	public AudioClips AudioManager;
	// Use this for initialization
	void Start () {
		AudioManager = GameObject.FindGameObjectWithTag ("Audio").GetComponent<AudioClips> ();
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnTriggerEnter2D (Collider2D other){
		if (other.gameObject.name == "box") {
			other.gameObject.SetActive(false);
			// Flags are checked independently, so several set at once play several clips together.
			if(Check_Characters.Barry == true){
				AudioSource.PlayClipAtPoint(AudioManager.Barry_smile, transform.position);
			}
			if(Check_Characters.Candice == true){
				AudioSource.PlayClipAtPoint(AudioManager.Candice_smile, transform.position);
			}
			if(Check_Characters.Drake == true){
				AudioSource.PlayClipAtPoint(AudioManager.Drake_smile, transform.position);
			}
			if(Check_Characters.Elina == true){
				AudioSource.PlayClipAtPoint(AudioManager.Elina_smile, transform.position);
			}
			GameObject button = GameObject.Find ("button");
			button.transform.localScale = new Vector3(1f,1f,0f);
		}
		if (other.gameObject.tag == "SvD") {
			other.gameObject.SetActive(false);
		}
	}
}
