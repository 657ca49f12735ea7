/*
 * Sells slow-motion boost levels. Start prints Cost, and Update shows the saved level each frame.
 * On a press, if saved money reaches Cost, the money drops by Cost and the level rises by one in
 * PlayerPrefs.
 */
using UnityEngine;

public class BoostsSlowMo : MonoBehaviour {
	public TextMesh BoostsSlowMoLevelText;
	public TextMesh CostText;
	public int Cost;
	// Use this for initialization
	void Start () {
		CostText.text = Cost.ToString();
	}
	
	// Update is called once per frame
	void Update () {
		BoostsSlowMoLevelText.text = "LEVEL " +GetBoostsSlowMoLevel().ToString();
		
	}
	
	void OnMouseDown(){
		renderer.material.color = Color.red;
		// The check includes equality, so a balance equal to Cost is spent down to 0.
		if(Cost <= GetUserMoney()){
			SaveUserMoney(GetUserMoney()- Cost);
			userBuyBoostsSlowMo(GetBoostsSlowMoLevel()+1);		
		}
	}
	
	void OnMouseUp(){
		renderer.material.color = Color.white;
	}
	
	
	void userBuyBoostsSlowMo(int level){
		PlayerPrefs.SetInt("BoostsSlowMo",level);
	}
	
	int GetBoostsSlowMoLevel(){
		return PlayerPrefs.GetInt("BoostsSlowMo");		
	}
	
	void SaveUserMoney(int userMoney){
		PlayerPrefs.SetInt("Game Money" ,userMoney);
	}
	
	int GetUserMoney(){
		return PlayerPrefs.GetInt("Game Money");
	}
	
	void ResetBoostsSlowMo(){
		userBuyBoostsSlowMo(0);		
	}
}
