/*
 * Toggles the saved "Music Setting" key: releasing the button flips it between 0 and 1, and each
 * frame the button shows StatusIMG[1] for 0, StatusIMG[0] otherwise.
 */
using UnityEngine;

public class MusicSetting : MonoBehaviour {
	public Texture[] StatusIMG;

	void Update () {
		if (GetMusicvalue () == 0) {
			renderer.material.mainTexture=StatusIMG[1];
		} else {
			renderer.material.mainTexture=StatusIMG[0];
		}	
	}
	void OnMouseDown(){
		
		renderer.material.color = Color.red;
	}
	
	void OnMouseUp(){
		renderer.material.color = Color.white;
		// An unset key reads 0, so the first release stores 1.
		if (GetMusicvalue () ==0) {
			SetMusicvalue(1);
		} else {
			SetMusicvalue(0);
		}

	}
	private void  SetMusicvalue (int isMusic){
		PlayerPrefs.SetInt ("Music Setting",isMusic);			
	}
	private int  GetMusicvalue (){
		return PlayerPrefs.GetInt ("Music Setting");			
	}

}
