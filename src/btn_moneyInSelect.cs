/*
 * Opens the bank panel on the select screen. Release clears all "GUIPanel" objects and builds
 * MyPanel at x = -10, forced active, tagged and named "BankPanel".
 */
using UnityEngine;

public class btn_moneyInSelect : MonoBehaviour {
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
		new Vector3(-10f,0.57f,-8.5f), Quaternion.identity);
		// The clone is activated directly, so it shows even if MyPanel is inactive.
		Panel.active = true;
		Panel.transform.tag = "GUIPanel";
		Panel.gameObject.name = "BankPanel";
	}
}
