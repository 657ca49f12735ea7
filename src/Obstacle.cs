/*
 * Moves along +z, and its speed grows by 0.2 per second because each frame adds deltaTime/5.
 */
using UnityEngine;

public class Obstacle : MonoBehaviour {
	public float velocity ;
	void Update () {
		velocity = velocity + Time.deltaTime/5f;
		transform.position = new Vector3(transform.position.x,transform.position.y,
		transform.position.z + Time.deltaTime*velocity);
	}
	

}
