/*
 * Empty MonoBehaviour: Start and Update do nothing.
 */
using UnityEngine;
public class Menu : MonoBehaviour 
{
	void Start () 
    {
        
	}
	void Update () 
    {
        
	}

    
}
