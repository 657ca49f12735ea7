/*
 * Opens the upgrades panel. Release clears all "GUIPanel" objects and builds MyPanel at (0, 0.57,
 * -8.5) as "UpgradesPanel".
 */
using UnityEngine;

public class btn_upgrade_boosts : MonoBehaviour {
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
		// Tagged so that the next menu button's sweep removes it.
		Panel.transform.tag = "GUIPanel";
		Panel.gameObject.name = "UpgradesPanel";
	}
}
