/*
 * Sells "Amor" levels: a press withdraws Cost from saved "Game Money" and raises the saved "Amor"
 * level by one, while the label redraws that level every frame.
 */
using UnityEngine;

public class BuyAmor : MonoBehaviour {
	public TextMesh AmorLevelText;
	public TextMesh CostText;
	public int Cost;

	void Start () {
		
		CostText.text = Cost.ToString ();
	}
	
	void Update () {
		
		AmorLevelText.text = "LEVEL "+ GetAmorLevel().ToString ();
		
	}
	void OnMouseDown(){		
		renderer.material.color = Color.red;
		// A balance equal to Cost still buys; with Cost 100 and 250 saved, money becomes 150 and
		// level 2 becomes 3.
		if ( Cost <= GetUserMoney ()) {
			SaveUserMoney (GetUserMoney () - Cost);
			userBuyAmor(GetAmorLevel () + 1);		
		}
	}
	
	void OnMouseUp(){
		renderer.material.color = Color.white;
	}
	private void userBuyAmor(int level){
		PlayerPrefs.SetInt("Amor",level);
	}
	private int GetAmorLevel(){
		return PlayerPrefs.GetInt("Amor");
	}
	
	private void SaveUserMoney(int userMoney){
		PlayerPrefs.SetInt ("Game Money",userMoney);
	}
	private int GetUserMoney(){
		return PlayerPrefs.GetInt ("Game Money");
	}

	void ResetAmor(){
		userBuyAmor(0);
		
	}
}
