using UnityEngine;

public class UpadateEnemyRender : MonoBehaviour {
	public Material RedMaterial;
	void Update () {
		// Compares material references; sharedMaterial is the asset itself, where reading
		// renderer.material would return this object's own instance.
		if (renderer.sharedMaterial == RedMaterial) {
		
			active = false;
			Debug.Log("False");
		}
	
	}
}
