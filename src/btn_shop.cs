/*
 * Opens the shop panel. Release deletes all "GUIPanel"-tagged objects and creates MyPanel at (0,
 * 0.57, -8.5) as "ShopPanel".
 */
using UnityEngine;

public class btn_shop : MonoBehaviour {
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
		// The tag lets the next panel switch find and destroy it.
		Panel.transform.tag = "GUIPanel";
		Panel.gameObject.name = "ShopPanel";
	}
}
