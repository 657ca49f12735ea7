/*
 * A press tints it red and plays a sound when "Music Setting" is 0. Release shows "Loading ..."
 * and loads Ingame.
 */
using UnityEngine;

public class LoadInGame : MonoBehaviour {
	public TextMesh ThisText;
	
	void OnMouseDown(){
		if(PlayerPrefs.GetInt("Music Setting") == 0){
			audio.Play();
		}
		renderer.material.color = Color.red;
	}
	
	void OnMouseUp(){
		renderer.material.color = Color.white;
		ThisText.text = "Loading ...";
		Application.LoadLevel("Ingame");
	}
}
