/*
 * Opens the objectives panel. Release destroys every "GUIPanel" object and creates MyPanel at (0,
 * 0.57, -8.5) as "ObjPanel".
 */
using UnityEngine;

public class btn_objective : MonoBehaviour {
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
		// Tagging keeps it among the panels that the next menu button clears.
		Panel.transform.tag = "GUIPanel";
		Panel.gameObject.name = "ObjPanel";
	}
}
