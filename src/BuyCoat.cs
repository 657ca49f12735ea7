/*
 * Sells "Coat" levels: a press withdraws Cost from saved "Game Money" and raises the saved "Coat"
 * level by one, while the label redraws that level every frame.
 */
using UnityEngine;

public class BuyCoat : MonoBehaviour {
	public TextMesh CoatLevelText;
	public TextMesh CostText;
	public int Cost;
	
	void Start () {
		
		CostText.text = Cost.ToString ();
	}
	
	void Update () {
		
		CoatLevelText.text = "LEVEL "+ GetCoatLevel().ToString ();
		
	}
	void OnMouseDown(){		
		renderer.material.color = Color.red;
		// A balance equal to Cost still buys; with Cost 120 and 500 saved, money becomes 380 and
		// level 4 becomes 5.
		if ( Cost <= GetUserMoney ()) {
			SaveUserMoney (GetUserMoney () - Cost);
			userBuyCoat(GetCoatLevel () + 1);		
		}
	}
	
	void OnMouseUp(){
		renderer.material.color = Color.white;
	}
	private void userBuyCoat(int level){
		PlayerPrefs.SetInt("Coat",level);
	}
	private int GetCoatLevel(){
		return PlayerPrefs.GetInt("Coat");
	}
	
	private void SaveUserMoney(int userMoney){
		PlayerPrefs.SetInt ("Game Money",userMoney);
	}
	private int GetUserMoney(){
		return PlayerPrefs.GetInt ("Game Money");
	}
	
	void ResetCoat(){
		userBuyCoat(0);		
	}
}
