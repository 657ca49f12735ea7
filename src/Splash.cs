/*
 * Counts destroyTime down at ten per second; once it reaches 0, enables MainCAM and destroys this
 * splash object.
 */
using UnityEngine;

public class Splash : MonoBehaviour {

	public float destroyTime;
	public float CountTime;
	public Camera MainCAM;
	void Update () {

		destroyTime -= Time.deltaTime*10;
		
		if (destroyTime <= 0) {
			MainCAM.active=true;
			Destroy (gameObject);
		}
	}				

	
}
