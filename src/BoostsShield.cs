/*
 * Sells shield boost levels. The price is shown once in Start, and the stored level is redrawn
 * each frame. A press, when saved money is at least Cost, subtracts Cost and adds one level, both
 * kept in PlayerPrefs.
 */
using UnityEngine;

public class BoostsShield : MonoBehaviour {
	public TextMesh BoostsShieldLevelText;
	public TextMesh CostText;
	public int Cost;
	// Use this for initialization
	void Start () {
		CostText.text = Cost.ToString();
	}
	
	// Update is called once per frame
	void Update () {
		BoostsShieldLevelText.text = "LEVEL " +GetBoostsShieldLevel().ToString();
		
	}
	
	void OnMouseDown(){
		renderer.material.color = Color.red;
		// Equal money and Cost passes, so 100 buys at a price of 100 and leaves 0.
		if(Cost <= GetUserMoney()){
			SaveUserMoney(GetUserMoney()- Cost);
			userBuyBoostsShield(GetBoostsShieldLevel()+1);		
		}
	}
	
	void OnMouseUp(){
		renderer.material.color = Color.white;
	}
	
	
	void userBuyBoostsShield(int level){
		PlayerPrefs.SetInt("BoostsShield",level);
	}
	
	int GetBoostsShieldLevel(){
		return PlayerPrefs.GetInt("BoostsShield");		
	}
	
	void SaveUserMoney(int userMoney){
		PlayerPrefs.SetInt("Game Money" ,userMoney);
	}
	
	int GetUserMoney(){
		return PlayerPrefs.GetInt("Game Money");
	}
	
	void ResetBoostsShield(){
		userBuyBoostsShield(0);		
	}
}
