/*
 * Toggles the saved "SFX Setting" key on release, showing StatusIMG[1] while it is 0 and
 * StatusIMG[0] otherwise; SoundManager plays its clip only while this key is 0.
 */
using UnityEngine;

public class SFXSetting : MonoBehaviour {

	public Texture[] StatusIMG;
	
	void Update () {
		if (GetSFXvalue () == 0) {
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
		if (GetSFXvalue () ==0) {
			SetSFXvalue(1);
		} else {
			SetSFXvalue(0);
		}
		
	}
	private void  SetSFXvalue (int isSFX){
		PlayerPrefs.SetInt ("SFX Setting",isSFX);			
	}
	private int  GetSFXvalue (){
		return PlayerPrefs.GetInt ("SFX Setting");			
	}
}
