using UnityEngine;

public class BoxClickHandler : MonoBehaviour {
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	void OnMouseDown(){
		GameObject outside = GameObject.Find ("Out");
		foreach (Transform item in outside.transform) {
			item.gameObject.SetActive(false);
		}
	}
}
