using UnityEngine;

public class Coin : MonoBehaviour {
	public float velocity = 1f;
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		// Spins about the up axis while it drifts.
		transform.RotateAround(Vector3.up, 1*Time.deltaTime);
		// Moves toward negative z at velocity units per second.
		transform.position = new Vector3(transform.position.x,transform.position.y,
		transform.position.z - Time.deltaTime*velocity);
	}
}
