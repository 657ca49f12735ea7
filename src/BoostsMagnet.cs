/*
 * Sells magnet boost levels from a clickable object. Start shows the price, and Update redraws the
 * saved level every frame. A press that the saved money covers takes away Cost and raises the
 * level by one, both kept in PlayerPrefs.
 */
using UnityEngine;

public class BoostsMagnet : MonoBehaviour {

	public TextMesh BoostsMagnetLevelText;
	public TextMesh CostText;
	public int Cost;
	// Use this for initialization
	void Start () {
		CostText.text = Cost.ToString();
	}
	
	// Update is called once per frame
	void Update () {
		BoostsMagnetLevelText.text = "LEVEL " +GetBoostsMagnetLevel().ToString();
	
	}

	void OnMouseDown(){
		renderer.material.color = Color.red;
		// The test is inclusive, so holding exactly Cost still buys and leaves 0.
		if(Cost <= GetUserMoney()){
			SaveUserMoney(GetUserMoney()-Cost);
			userBuyBoostsMagnet(GetBoostsMagnetLevel()+1);		
		}
	}

	void OnMouseUp(){
		renderer.material.color = Color.white;
	}


	void userBuyBoostsMagnet(int level){
		PlayerPrefs.SetInt("BoostsMagnet",level);
	}
	
	int GetBoostsMagnetLevel(){
		return PlayerPrefs.GetInt("BoostsMagnet");		
	}
	
	void SaveUserMoney(int userMoney){
		PlayerPrefs.SetInt("Game Money" ,userMoney);
	}
	
	int GetUserMoney(){
		return PlayerPrefs.GetInt("Game Money");
	}
	
	void ResetBoostsMagnet(){
		userBuyBoostsMagnet(0);		
	}
}
