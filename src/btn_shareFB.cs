/*
 * Gives only press feedback. Release restores white and does nothing else.
 */
using UnityEngine;

public class btn_shareFB : MonoBehaviour {
	
	void OnMouseDown(){
		if(PlayerPrefs.GetInt("Music Setting") == 0){
			audio.Play();
		}
		renderer.material.color = Color.red;
	}
	
	void OnMouseUp(){
		renderer.material.color = Color.white;
	}
}
