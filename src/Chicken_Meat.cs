/*
 * Hides every ingredient and dish layer of the recipe when the scene starts, so later steps can
 * fade chosen layers back in or out. Start looks up each group by its tag, stores the result in
 * the matching public array, and runs an iTween fade to alpha 0 on each member. Nothing else in
 * this class reads the arrays afterwards. Other scripts fade some of the same tags again during
 * play: the C_Vege, C_Milk, C_Cream and C_Vege_2 groups when the mouse62 step completes, and the
 * F_Floor_1 and F_Water_2 groups on every mask hit in the Fried_Chicken scene.
 */
using UnityEngine;

public class Chicken_Meat : MonoBehaviour {
	/// <summary>
	/// These arrays are public, but Start overwrites each one with a tag search, so anything
	/// assigned in the Inspector is replaced by the objects found when this script starts.
	/// </summary>
	public GameObject[] f_meat_1;
	public GameObject[] f_water_1;
	public GameObject[] FriedPepper1;
	public GameObject[] f_rice_1;
	public GameObject[] f_floor_1;
	public GameObject[] f_water_2;
	public GameObject[] FriedOil1;
	public GameObject[] fried_chicken;
	public GameObject[] GarlicSauceOil;
	public GameObject[] g_garlic_1;
	public GameObject[] g_sugar_1;
	public GameObject[] g_meat_1;
	public GameObject[] g_mix;
	public GameObject[] sp_mix;
	public GameObject[] sp_garlic;
	public GameObject[] sp_tomato;
	public GameObject[] sp_sugar;
	public GameObject[] sp_mixed;
	public GameObject[] sp_meat_1;
	public GameObject[] sp_spicy;
	public GameObject[] ss_water;
	public GameObject[] ss_rise;
	public GameObject[] SauceOil;
	public GameObject[] ss_chili;
	public GameObject[] ss_vege;
	public GameObject[] ss_mixed;
	public GameObject[] CoatingOil;
	public GameObject[] c_vege;
	public GameObject[] c_milk;
	public GameObject[] c_cream;
	public GameObject[] c_vege_2;

	/// <summary>
	/// FindGameObjectsWithTag returns only active objects, so an object that is inactive at this
	/// moment is not hidden here and keeps its authored alpha when it is later activated. A tag
	/// with no objects gives an empty array, and its loop does nothing. Unity throws if a tag is
	/// not defined in the project's tag list.
	/// </summary>
	void Start () {
		f_meat_1 = GameObject.FindGameObjectsWithTag ("F_meat_1");
		foreach (GameObject o in f_meat_1) {
			// A target alpha of 0 with a time of 0 seconds asks iTween for an immediate change
			// rather than a visible fade.
			iTween.FadeTo(o, 0f, 0f);
		}

		f_rice_1 = GameObject.FindGameObjectsWithTag ("F_Rice_1");
		foreach (GameObject o in f_rice_1) {
			iTween.FadeTo(o, 0f, 0f);
		}
		FriedPepper1 = GameObject.FindGameObjectsWithTag ("F_Pep_1");
		foreach (GameObject o in FriedPepper1) {
			iTween.FadeTo(o, 0f, 0f);
		}
		f_water_1 = GameObject.FindGameObjectsWithTag ("F_Water_1");
		foreach (GameObject o in f_water_1) {
			iTween.FadeTo(o, 0f, 0f);
		}

		// Mouse_Mask_Collision also fades this group and F_Water_2 to 0 over 3 seconds on each
		// mask hit in the Fried_Chicken scene, using FindWithTag, which returns a single object.
		f_floor_1 = GameObject.FindGameObjectsWithTag ("F_Floor_1");
		foreach (GameObject o in f_floor_1) {
			iTween.FadeTo(o, 0f, 0f);
		}
		f_water_2 = GameObject.FindGameObjectsWithTag ("F_Water_2");
		foreach (GameObject o in f_water_2) {
			iTween.FadeTo(o, 0f, 0f);
		}

		FriedOil1 = GameObject.FindGameObjectsWithTag ("F_Oil_1");
		foreach (GameObject o in FriedOil1) {
			iTween.FadeTo(o, 0f, 0f);
		}

		// Only the alpha changes, and the pieces stay active, so FryingPicker's own search on the
		// same tag still finds them.
		fried_chicken = GameObject.FindGameObjectsWithTag ("Fried_Chicken");
		foreach (GameObject o in fried_chicken) {
			iTween.FadeTo(o, 0f, 0f);
		}

		GarlicSauceOil = GameObject.FindGameObjectsWithTag ("G_Oil_1");
		foreach (GameObject o in GarlicSauceOil) {
			iTween.FadeTo(o, 0f, 0f);
		}

		g_garlic_1 = GameObject.FindGameObjectsWithTag ("G_Garlic_1");
		foreach (GameObject o in g_garlic_1) {
			iTween.FadeTo(o, 0f, 0f);
		}

		g_sugar_1 = GameObject.FindGameObjectsWithTag ("G_Sugar_1");
		foreach (GameObject o in g_sugar_1) {
			iTween.FadeTo(o, 0f, 0f);
		}

		g_meat_1 = GameObject.FindGameObjectsWithTag ("G_Meat_1");
		foreach (GameObject o in g_meat_1) {
			iTween.FadeTo(o, 0f, 0f);
		}

		g_mix = GameObject.FindGameObjectsWithTag ("G_Mix");
		foreach (GameObject o in g_mix) {
			iTween.FadeTo(o, 0f, 0f);
		}

		sp_mix = GameObject.FindGameObjectsWithTag ("SP_Mix");
		foreach (GameObject o in sp_mix) {
			iTween.FadeTo(o, 0f, 0f);
		}
		sp_garlic = GameObject.FindGameObjectsWithTag ("SP_Garlic_1");
		foreach (GameObject o in sp_garlic) {
			iTween.FadeTo(o, 0f, 0f);
		}
		sp_tomato = GameObject.FindGameObjectsWithTag ("SP_Tomato");
		foreach (GameObject o in sp_tomato) {
			iTween.FadeTo(o, 0f, 0f);
		}
		sp_sugar = GameObject.FindGameObjectsWithTag ("SP_Sugar");
		foreach (GameObject o in sp_sugar) {
			iTween.FadeTo(o, 0f, 0f);
		}

		sp_mixed = GameObject.FindGameObjectsWithTag ("SP_Mixed_2");
		foreach (GameObject o in sp_mixed) {
			iTween.FadeTo(o, 0f, 0f);
		}

		sp_meat_1 = GameObject.FindGameObjectsWithTag ("SP_Meat_1");
		foreach (GameObject o in sp_meat_1) {
			iTween.FadeTo(o, 0f, 0f);
		}

		sp_spicy = GameObject.FindGameObjectsWithTag ("SP_Spicy");
		foreach (GameObject o in sp_spicy) {
			iTween.FadeTo(o, 0f, 0f);
		}

		ss_water = GameObject.FindGameObjectsWithTag ("SS_Water");
		foreach (GameObject o in ss_water) {
			iTween.FadeTo(o, 0f, 0f);
		}
		ss_rise = GameObject.FindGameObjectsWithTag ("SS_Rise");
		foreach (GameObject o in ss_rise) {
			iTween.FadeTo(o, 0f, 0f);
		}
		SauceOil = GameObject.FindGameObjectsWithTag ("SS_Oil");
		foreach (GameObject o in SauceOil) {
			iTween.FadeTo(o, 0f, 0f);
		}
		ss_chili = GameObject.FindGameObjectsWithTag ("SS_Chili");
		foreach (GameObject o in ss_chili) {
			iTween.FadeTo(o, 0f, 0f);
		}
		ss_vege = GameObject.FindGameObjectsWithTag ("SS_Vege");
		foreach (GameObject o in ss_vege) {
			iTween.FadeTo(o, 0f, 0f);
		}
		ss_mixed = GameObject.FindGameObjectsWithTag ("SS_Mixed");
		foreach (GameObject o in ss_mixed) {
			iTween.FadeTo(o, 0f, 0f);
		}

		// C_Vege_2 starts hidden here, and Mouse_Mask_Collision fades it to full opacity over one
		// second when the mouse62 step completes, while fading C_Vege, C_Milk and C_Cream out.
		CoatingOil = GameObject.FindGameObjectsWithTag ("C_Oil");
		foreach (GameObject o in CoatingOil) {
			iTween.FadeTo(o, 0f, 0f);
		}
		c_vege = GameObject.FindGameObjectsWithTag ("C_Vege");
		foreach (GameObject o in c_vege) {
			iTween.FadeTo(o, 0f, 0f);
		}
		c_milk = GameObject.FindGameObjectsWithTag ("C_Milk");
		foreach (GameObject o in c_milk) {
			iTween.FadeTo(o, 0f, 0f);
		}
		c_cream = GameObject.FindGameObjectsWithTag ("C_Cream");
		foreach (GameObject o in c_cream) {
			iTween.FadeTo(o, 0f, 0f);
		}
		c_vege_2 = GameObject.FindGameObjectsWithTag ("C_Vege_2");
		foreach (GameObject o in c_vege_2) {
			iTween.FadeTo(o, 0f, 0f);
		}

	
	}


	void Update () {
	
	}
}
