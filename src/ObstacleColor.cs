/*
 * Except for objects named "Coin", any trigger contact spawns a new obstacle at z -5 and destroys
 * ObstTeam's first four entries, which must exist.
 */
using UnityEngine;

public class ObstacleColor : MonoBehaviour {
	public Transform Protagonist;
	public Transform Obstacle;
	public Transform[] ObstTeam;

	void OnTriggerEnter (Collider other) {

		Debug.Log ("Get color" + renderer.material.name);

		if (other.name != "Coin") {
	
			Transform obst = Instantiate (Obstacle, new Vector3 (0, 0, -5), Quaternion.identity) as Transform;
			obst.gameObject.name = "Obstacle";

			for (int i = 0; i < 4; i++) {
					Destroy (ObstTeam [i].gameObject);
			}

			}
		if (other.gameObject.tag == "Checked") {
			// Matching colours lengthen the other object's name by one character; a mismatch
			// retags it "Game Over" and sets timeScale to 0.
			if (renderer.material.color == other.renderer.material.color) {

				Debug.Log ("cung mau");
				other.gameObject.name += "1";
	
			} else

			{
				Debug.Log ("khac mau");
				other.gameObject.tag = "Game Over";
				Time.timeScale = 0;
				}
			
		}
	}
}
