/*
 * Subclass of Mouse_Mask_Collision whose completion runs the base behaviour unchanged.
 */
using UnityEngine;

public class Mouse : Mouse_Mask_Collision {
	public override void complete(){
		base.complete ();
	}
}
