/*
 * On trigger, plays its sound, destroys the other object and adds "C" to its own name.
 */
using UnityEngine;

public class CoinTouch : MonoBehaviour {
	void OnTriggerEnter (Collider other)  
	{
		audio.Play();
		Destroy (other.gameObject);
		name = name + "C";		

	}
}
