/*
 * RandomObject picks an icon name not chosen before and shows only the child of Characters with
 * that name. After four picks, RandomObject does nothing. onclicked compares the clicked name with
 * the current pick, and on a match hides every child.
 */
using UnityEngine;

public class bongtai_controller : MonoBehaviour
{
		public string[] icon;
		private string icon_chon;
		/// <summary>
		/// Counts picks and is never reset, so it also caps RandomObject at four calls that do
		/// anything.
		/// </summary>
		private int index = 0;

		//Cac nguoi choi duoc random exit
		private int[] so_da_chon = new int[]{-1,-1,-1,-1};
		// Use this for initialization
		void Start ()
		{
		}
	
		// Update is called once per frame
		void Update ()
		{
	
		}

		public void onclicked (string i)
		{
				if (i == icon_chon) {
						hien_suy_nghi (string.Empty);
				}  
		}
	
		public void RandomObject ()
		{
				// Keeps the write into the four-slot so_da_chon in range.
				if (index < so_da_chon.Length) {
						bool next = false;
						int randNumber = Random.Range (0, icon.Length);
						if (so_da_chon.Length > 0) {
								next = checkExists (randNumber);
								while (next) {
										randNumber = Random.Range (0, icon.Length);
										next = checkExists (randNumber);
								}
				
								so_da_chon [index] = randNumber;
								index++;
						}
						icon_chon = icon [randNumber];
						hien_suy_nghi (icon_chon);
				}      

		}
		//KT no co chua
		bool checkExists (int num)
		{
				bool check = false;
				for (int i = 0; i < so_da_chon.Length; i++) {
						if (so_da_chon [i] != -1) {
								if (num == so_da_chon [i]) {
										check = true;
								}
						}
				}
				return check;
		}
		void hien_suy_nghi (string icon1)
		{
				// A name that matches no child leaves them all inactive, which is how onclicked
				// clears the scene.
				GameObject characters = GameObject.Find ("Characters");
				foreach (Transform child in characters.transform) {
						if (child.name == icon1) {
								child.gameObject.SetActive (true);
						} else {
								child.gameObject.SetActive (false);
						}
				}
		}   
}
