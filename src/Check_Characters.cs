/*
 * Each frame, copies whether each of the four characters under Characters is active into static
 * flags, which Show_Characters reads. Start must fill the references before Update runs.
 */
using UnityEngine;

public class Check_Characters : MonoBehaviour
{
		/// <summary>
		/// Static, so one set of flags is shared by every instance and keeps its values across
		/// scene loads.
		/// </summary>
		public static bool Drake = false;
		public static  bool Candice = false;
		public static  bool Barry = false;
		public static bool Elina = false;
		
		public GameObject _Drake;
		public GameObject _Candice;
		public GameObject _Barry;
		public GameObject _Elina;
		// Use this for initialization
		void Start ()
		{
				// GameObject.Find only finds Characters while it is active, but FindChild still
				// reaches a child that is inactive.
				_Drake = GameObject.Find ("Characters").transform.FindChild ("Drake").gameObject;
				_Candice = GameObject.Find ("Characters").transform.FindChild ("Candice").gameObject;
				_Barry = GameObject.Find ("Characters").transform.FindChild ("Barry").gameObject;
				_Elina = GameObject.Find ("Characters").transform.FindChild ("Elina").gameObject;
		}
	
		// Update is called once per frame
		void Update ()
		{
				// Logs every frame while the character stays active.
				if (_Drake.activeSelf) {
						Drake = true;
						Debug.Log (Drake + "D");
				} else {
						Drake = false;
				}
				if (_Candice.activeSelf) {
						Candice = true;
						Debug.Log (Candice + "C");
				} else {
						Candice = false;
				}
				if (_Barry.activeSelf) {
						Barry = true;
						Debug.Log (Barry + "B");
				} else {
						Barry = false;
				}
				if (_Elina.activeSelf) {
						Elina = true;
						Debug.Log (Elina + "E");
				} else {
						Elina = false;
				}
		}

		
}
