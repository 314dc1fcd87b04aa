/*
 * Counts how many times a rubbing cursor touches its mask and fades the mask step by step from
 * fromToFade.x toward fromToFade.y. After countCollision touches it disables the mask collider and
 * completes the step, writing this step's intMouse, intButton and intImage into the GameManager.
 * Some steps, chosen by the parent object's name, also move scene objects, start animations, fade
 * tag groups or play a sound.
 */
using UnityEngine;

public class Mouse_Mask_Collision : MonoBehaviour {

	public GameObject maskObj;	
	public int countCollision;
	public Vector2 fromToFade;
	int count;
	float unitOpacity;
	public GameManager control;
	public int intMouse;
	public int intButton;
	public int intImage;

	virtual public void Start () {
		control = GameObject.FindGameObjectWithTag("GM").GetComponent<GameManager>();
	}

	virtual public void Update () {
		// Until the first touch this runs every frame, keeping the collider on, resetting the
		// alpha and recomputing the step size.
		if(count == 0){
			maskObj.GetComponent<Collider2D>().enabled = true;
			GameManager.MaskOpacity(maskObj, fromToFade.x, 0f);
			// For example, with fromToFade (1, 0) and countCollision 4, unitOpacity is -(1 - 0) /
			// 4 = -0.25, so touches 1 to 4 give alpha 0.75, 0.5, 0.25 and 0.
			unitOpacity = -(fromToFade.x - fromToFade.y) / countCollision ;
		}
		if(count == countCollision){
			maskObj.GetComponent<Collider2D>().enabled = false;
			complete();

		}
	}

	virtual public void complete(){
		// count only increases from 0, so after this the equality check in Update never matches
		// again and complete is not repeated every frame.
		countCollision = -1;
		control.intMouse = intMouse;
		control.intButton = intButton;
		control.intImage = intImage;

		// Step-specific scene changes are selected by the name of this object's parent, so these
		// names must match the objects in the scene.
		if (transform.parent.gameObject.name == "mouse8") {
			GameObject plate = GameObject.Find ("f_plate2");
			plate.transform.localPosition = new Vector3 (-1.34f, -3.75f, 0.0f);

			GameObject effect = GameObject.Find ("f_plate");
			effect.GetComponent<Animator> ().enabled = true;
		}
		if (transform.parent.gameObject.name == "mouse45") {
			GameObject chickenMeat = GameObject.Find ("o_chicken_meat");
			chickenMeat.SetActive (false);

			GameObject button = GameObject.Find ("sp_btn3_0");
			button.SetActive (false);

			GameObject bowl = GameObject.Find ("sp_bowl");
			bowl.transform.localPosition = new Vector3 (-6f, -1.29f, 0.0f);

			GameObject pan = GameObject.Find ("sp_pan");
			pan.transform.localPosition = new Vector3 (-0.04f, -2.28f, 0.0f);

		}
		if (transform.parent.gameObject.name == "mouse62") {

			GameObject[] c_veges = GameObject.FindGameObjectsWithTag ("C_Vege");
			foreach (GameObject o in c_veges) {
				iTween.FadeTo (o, 0f, 1f);
			}

			GameObject[] c_milks = GameObject.FindGameObjectsWithTag ("C_Milk");
			foreach (GameObject o in c_milks) {
				iTween.FadeTo (o, 0f, 1f);
			}

			GameObject[] c_creams = GameObject.FindGameObjectsWithTag ("C_Cream");
			foreach (GameObject o in c_creams) {
				iTween.FadeTo (o, 0f, 1f);
			}

			GameObject[] c_vege_2s = GameObject.FindGameObjectsWithTag ("C_Vege_2");
			foreach (GameObject o in c_vege_2s) {
				iTween.FadeTo (o, 1f, 1f);
			}
		}


	}

	virtual public void OnTriggerEnter2D(Collider2D other){
		if(other.gameObject.name == maskObj.name){
			// Only touches on an object named exactly like maskObj count. Each touch fades to
			// fromToFade.x + count × unitOpacity over half a second.
			count++;
			GameManager.MaskOpacity(maskObj, fromToFade.x + count * unitOpacity, 0.5f);

			if (Application.loadedLevelName == "Fried_Chicken") {
				GameObject floor = GameObject.FindWithTag ("F_Floor_1");
				iTween.FadeTo (floor, 0f, 3f);
				GameObject water = GameObject.FindWithTag ("F_Water_2");
				iTween.FadeTo (water, 0f, 3f);
			}

			if (transform.parent.gameObject.name == "mouse8") {
				gameObject.GetComponent<AudioSource>().Play();
			}
			if (transform.parent.gameObject.name == "mouse34") {
				gameObject.GetComponent<AudioSource>().Play();
			}
			if (transform.parent.gameObject.name == "mouse45") {
				gameObject.GetComponent<AudioSource>().Play();
			}	
			if (transform.parent.gameObject.name == "mouse55") {
				gameObject.GetComponent<AudioSource>().Play();
			}

		}
	}
}
