/*
 * On start, moves this particle system's renderer to sorting layer LayerName at order Order, so it
 * draws in place among the sprites.
 */
using UnityEngine;

public class ParticleSort : MonoBehaviour 
{
    public int Order;
    public string LayerName = string.Empty;
	void Start() 
    {
        GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingLayerName = LayerName;        
        GetComponent<ParticleSystem>().GetComponent<Renderer>().sortingOrder = Order;
	}	
	void Update () 
    {
        
	}
}
