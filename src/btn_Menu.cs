/*
 * Release loads MainMenu and puts timeScale back to 1. This button plays no sound.
 */
using UnityEngine;

public class btn_Menu : MonoBehaviour {

	void OnMouseDown(){
		renderer.material.color = Color.red;
	}
	
	void OnMouseUp(){
		renderer.material.color = Color.white;
		Application.LoadLevel("MainMenu");
		Time.timeScale = 1;
	}

}
