/*
 * Each frame, sets the four characters under Characters active or inactive to match the static
 * flags in Check_Characters.
 */
using UnityEngine;

public class Show_Characters : MonoBehaviour
{     public GameObject _Drake;
		public GameObject _Candice;
		public GameObject _Barry;
		public GameObject _Elina;
		// Use this for initialization
		void Start ()
		{    
				_Drake = GameObject.Find ("Characters").transform.FindChild ("Drake").gameObject;
				_Candice = GameObject.Find ("Characters").transform.FindChild ("Candice").gameObject;
				_Barry = GameObject.Find ("Characters").transform.FindChild ("Barry").gameObject;
				_Elina = GameObject.Find ("Characters").transform.FindChild ("Elina").gameObject;
		}
	
		// Update is called once per frame
		void Update ()
		{
				// Whether these flags come from this frame or the previous one depends on which
				// Update runs first.
				if (Check_Characters.Drake) {
						_Drake.SetActive (true);
				} else {
						_Drake.SetActive (false);
				}
				if (Check_Characters.Candice) {
						_Candice.SetActive (true);
				} else {
						_Candice.SetActive (false);
				}
				if (Check_Characters.Barry) {
						_Barry.SetActive (true);
				} else {
						_Barry.SetActive (false);
				}
				if (Check_Characters.Elina) {
						_Elina.SetActive (true);
				} else {
						_Elina.SetActive (false);
				}
		}
}
