/*
 * Shows the high-score panel. Release clears all "GUIPanel" objects and then creates MyPanel at
 * (0, 0.57, -8.5) as "HighScore".
 */
using UnityEngine;

public class btn_high_core : MonoBehaviour {
	public Transform MyPanel;
	GameObject[] GUIpanelObj;
	void delAllGUIpanel(){
		GUIpanelObj =  GameObject.FindGameObjectsWithTag("GUIPanel");
		for(int i =0 ; i < GUIpanelObj.Length; i++){
			Destroy(GUIpanelObj[i]);
		}
	}	
	void OnMouseDown(){
		if(PlayerPrefs.GetInt("Music Setting") == 0){
			audio.Play();
		}
		renderer.material.color = Color.red;
	}
	
	void OnMouseUp(){
		renderer.material.color = Color.white;
		delAllGUIpanel();
		Transform Panel = (Transform)Instantiate(MyPanel, 
		new Vector3(0f,0.57f,-8.5f), Quaternion.identity);		
		// The tag makes this panel one that later delAllGUIpanel sweeps will destroy.
		Panel.transform.tag = "GUIPanel";
		Panel.gameObject.name = "HighScore";
	}

}
