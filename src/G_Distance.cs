/*
 * Tethers this object to other_Object: once it is 0.3 units or more away, each frame snaps it back
 * onto that object.
 */
using UnityEngine;

public class G_Distance : MonoBehaviour {
    public GameObject other_Object;
    public float distance;
	void Start () 
    {
	
	}
	
	void Update () 
    {
        distance = Vector3.Distance(transform.position, other_Object.transform.position);
        if(distance >= 0.3f)
        {
            distance = 0.3f;
            transform.position = other_Object.transform.position;
        }
	}
}
