/*
 * Shows the saved money every frame and opens the bank panel. On release it clears every
 * "GUIPanel"-tagged object and places MyPanel as "BankPanel".
 */
using UnityEngine;

public class btn_money : MonoBehaviour {
	public Transform MyPanel;
	GameObject[] GUIpanelObj;
	public TextMesh userMoney;
	void Update(){
		// Reading PlayerPrefs each frame makes purchases show up at once.
		userMoney.text = GetUserMoney().ToString();
	}
	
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
		// Tagged so that the next panel switch destroys it.
		Panel.transform.tag = "GUIPanel";
		Panel.gameObject.name = "BankPanel";
	}
	int GetUserMoney(){
		return PlayerPrefs.GetInt("Game Money");
	}

		
}
