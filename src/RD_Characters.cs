/*
 * On Start, activates one random button, never repeating an index already picked in the current
 * cycle of four. The history is static, so it carries across instances and scene reloads.
 */
using UnityEngine;

public class RD_Characters : MonoBehaviour
{
		//Cac nguoi choi duoc random exit
		private static int[] so_da_chon = new int[]{-1,-1,-1,-1};
		private int randNumber;
		/// <summary>
		/// Counts the picks made in this cycle, from 0 to 4.
		/// </summary>
		private static int index = 0;
		public GameObject[] buttons = new GameObject[4];
		// Use this for initialization
		void Start ()
		{
				bool next = false;
				randNumber = Random.Range (0, buttons.Length);
				
				// After four picks, index is 4 and the else branch starts a new cycle.
				if (so_da_chon.Length > 0 && index < so_da_chon.Length) {
						next = checkExists (randNumber);
						while (next) {
								randNumber = Random.Range (0, buttons.Length);
								next = checkExists (randNumber);
						}
			
						so_da_chon [index] = randNumber;
						index++;
						buttons [randNumber].SetActive (true);
				} else {
						// The button activated here is the new cycle's first pick.
						so_da_chon = new int[]{randNumber,-1,-1,-1};
						index = 1;
						buttons [randNumber].SetActive (true);
				}
		}
		//KT no co chua
		bool checkExists (int num)
		{
				bool check = false;
				for (int i = 0; i < so_da_chon.Length; i++) {
						// A -1 marks an empty slot that holds no pick yet.
						if (so_da_chon [i] != -1) {
								if (num == so_da_chon [i]) {
										check = true;
								}
						}
				}
				return check;
		}
	
		// Update is called once per frame
		void Update ()
		{
	
		}
}
