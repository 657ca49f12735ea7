/*
 * Release switches views by turning nextCamera on and thisCamera off.
 */
using UnityEngine;

public class btn_change_hero : MonoBehaviour {
	public Transform thisCamera;
	public Transform nextCamera;

	void OnMouseDown(){
		if(PlayerPrefs.GetInt("Music Setting") == 0){
			audio.Play();
		}
		renderer.material.color = Color.red;
	}
	
	void OnMouseUp(){
		renderer.material.color = Color.white;
		nextCamera.active = true;
		thisCamera.active = false;
	}

}
