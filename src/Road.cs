using UnityEngine;

public class Road : MonoBehaviour {
	public float velocity;
	
	// Update is called once per frame
	void Update () {
		// Speed grows by 0.2 units per second each second, so after 10 seconds velocity has risen
		// by 2.
		velocity+=Time.deltaTime/5f;
		transform.position = new Vector3 (transform.position.x, transform.position.y, transform.position.z - Time.deltaTime * velocity);

	}
}
