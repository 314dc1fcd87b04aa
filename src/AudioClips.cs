/*
 * Holds clips assigned in the Inspector as one shared bank, which C_Button_Control finds by the
 * Audio tag and plays at the clicked button's position.
 */
using UnityEngine;

public class AudioClips : MonoBehaviour
{
		/// <summary>
		/// Played when btn9 is clicked.
		/// </summary>
		public AudioClip batbep;
		public AudioClip cho_dau_nuoc_sot_vao;
		public AudioClip cho_them_item;
		public AudioClip cho_nuoc_sua_vao;
		public AudioClip cho_ga_vao;
		public AudioClip tuong_ot_dua_me;
		public AudioClip rac_gia_vi;
		public AudioClip cho_bot_vao;
		public AudioClip dau_soi;
		public AudioClip ga_soi_trong_dau;
		public AudioClip duoi_nuoc_sot;
		public AudioClip day_nap_noi;
		public AudioClip Barry_smile;
		public AudioClip Candice_smile;
		public AudioClip Drake_smile;
		public AudioClip Elina_smile;
	
		// Use this for initialization
		void Start ()
		{
	
		}
	
		// Update is called once per frame
		void Update ()
		{
	
		}
}
