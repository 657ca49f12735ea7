/*
 * Turns red while held and plays a sound if "Music Setting" is 0. Release loads MainMenu.
 */
using UnityEngine;

public class SelectHero : MonoBehaviour {

	void OnMouseDown(){
		if(PlayerPrefs.GetInt("Music Setting") == 0){
			audio.Play();
		}
		renderer.material.color = Color.red;
	}
	
	void OnMouseUp(){
		renderer.material.color = Color.white;
		Application.LoadLevel("MainMenu");
	}
}
