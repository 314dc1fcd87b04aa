/*
 * Decides which prompt button, rub or drag area and picture are shown. Start hides every tagged
 * object, and each frame Update activates only the object whose name ends with the current
 * intButton, intMouse or intImage, and deactivates the rest. Other scripts move the tutorial
 * forward just by writing these three numbers.
 */
using UnityEngine;

public class GameManager : MonoBehaviour {
	public GameObject[] listButton;
	public GameObject[] listMouse;
	public GameObject[] listMask;
	public GameObject[] listArrow;
	public GameObject[] listImage;

	/// <summary>
	/// A value that matches no object name leaves every object of that group inactive.
	/// </summary>
	public int intButton;
	public int intMouse;
	public int intImage;

	void Start () {
		// The arrays must be filled before anything is deactivated, because the tag search skips
		// inactive objects. Objects switched off later stay in the arrays and can be switched back
		// on.
		listButton = GameObject.FindGameObjectsWithTag ("Button");
		listMask = GameObject.FindGameObjectsWithTag ("Mask");
		listMouse = GameObject.FindGameObjectsWithTag ("Mouse");
		listImage = GameObject.FindGameObjectsWithTag ("Image");


		foreach (GameObject o in listButton) {
			o.SetActive (false);
		}
		foreach (GameObject o in listMouse) {
			o.SetActive (false);
		}
		foreach (GameObject o in listMask) {
			MaskOpacity (o, 0f, 0f);
		}
		foreach (GameObject o in listImage) {
			o.SetActive (false);
		}
	}

	void Update () {
	
	

		foreach (GameObject o in listButton) {
			if (o.name == "btn" + intButton) {
				o.SetActive (true);
			} else {
				o.SetActive (false);
			}
		}

		foreach (GameObject o in listMouse) {
			if ("mouse" + intMouse == o.name) {
				o.SetActive (true);
			}
			else
				o.SetActive (false);
		}

		foreach (GameObject o in listImage) {
			if ("image" + intImage == o.name) {
				o.SetActive (true);
			}
			else
				o.SetActive (false);
		}
	}




	public static void MaskOpacity(GameObject obj, float value, float time){
		iTween.FadeTo(obj, value, time);
	}
}
