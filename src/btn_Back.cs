/*
 * Releasing it destroys MyParent and rebuilds two panels. MyPanel becomes "TapStart" at (0, 1.55,
 * -8.5), and MyPanel1 becomes "TapSelect" at (-10, 0.45, -8.5).
 */
using UnityEngine;

public class btn_Back : MonoBehaviour {
	public Transform MyParent;
	public Transform MyPanel;
	public Transform MyPanel1;

	void OnMouseDown(){
		if(PlayerPrefs.GetInt("Music Setting") == 0){
			audio.Play();
		}
		renderer.material.color = Color.red;
	}
	
	void OnMouseUp(){
		renderer.material.color = Color.white;

		Destroy(MyParent.gameObject);
		Transform StartPanel = (Transform)Instantiate(MyPanel, 
		new Vector3(0,1.55f,-8.5f), Quaternion.identity);
		// The "GUIPanel" tag lets the other buttons' delAllGUIpanel clear these panels later.
		StartPanel.transform.tag = "GUIPanel";
		StartPanel.gameObject.name = "TapStart";
		Transform SelectPanel = (Transform)Instantiate(MyPanel1, 
		new Vector3(-10,0.45f,-8.5f), Quaternion.identity);
		SelectPanel.transform.tag = "GUIPanel";
		SelectPanel.gameObject.name = "TapSelect";

		

	}

}
