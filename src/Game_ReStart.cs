/*
 * Tints red while pressed and plays a sound if "Music Setting" is 0. Release reloads Ingame.
 */
using UnityEngine;

public class Game_ReStart : MonoBehaviour {

	void OnMouseDown(){
		if(PlayerPrefs.GetInt("Music Setting") == 0){
			audio.Play();
		}
		renderer.material.color = Color.red;
	}
	
	void OnMouseUp(){
		renderer.material.color = Color.white;
		Application.LoadLevel("Ingame");
	}

}
