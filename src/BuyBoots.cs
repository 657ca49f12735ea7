/*
 * Sells "Boots" levels: a press withdraws Cost from saved "Game Money" and raises the saved
 * "Boots" level by one, while the label redraws that level every frame.
 */
using UnityEngine;

public class BuyBoots : MonoBehaviour {
	public TextMesh BootsLevelText;
	public TextMesh CostText;
	public int Cost;
	
	void Start () {
		
		CostText.text = Cost.ToString ();
	}
	
	void Update () {
		
		BootsLevelText.text = "LEVEL "+ GetBootsLevel().ToString ();
		
	}
	void OnMouseDown(){		
		renderer.material.color = Color.red;
		// A balance equal to Cost still buys; with Cost 80 and 80 saved, money becomes 0 and an
		// unset level, read as 0, becomes 1.
		if ( Cost <= GetUserMoney ()) {
			SaveUserMoney (GetUserMoney () - Cost);
			userBuyBoots(GetBootsLevel () + 1);		
		}
	}
	
	void OnMouseUp(){
		renderer.material.color = Color.white;
	}
	private void userBuyBoots(int level){
		PlayerPrefs.SetInt("Boots",level);
	}
	private int GetBootsLevel(){
		return PlayerPrefs.GetInt("Boots");
	}
	
	private void SaveUserMoney(int userMoney){
		PlayerPrefs.SetInt ("Game Money",userMoney);
	}
	private int GetUserMoney(){
		return PlayerPrefs.GetInt ("Game Money");
	}

	
	void ResetBoots(){
		userBuyBoots(0);
		
	}
}
