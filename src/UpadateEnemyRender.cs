using UnityEngine;

public class UpadateEnemyRender : MonoBehaviour {
	public Material RedMaterial;
	void Update () {
		// Compares material references; reading renderer.material returns this object's own
		// instance.
		if (renderer.material == RedMaterial) {
		
			active = false;
			Debug.Log("False");
		}
	
	}
}
