/*
 * Sells "Sword" levels: a press withdraws Cost from saved "Game Money" and raises the saved
 * "Sword" level by one, while the label redraws that level every frame.
 */
using UnityEngine;

public class BuySword : MonoBehaviour {
	public TextMesh SwordLevelText;
	public TextMesh CostText;
	public int Cost;
	
	void Start () {
		
		CostText.text = Cost.ToString ();
	}
	
	void Update () {
		
		SwordLevelText.text = "LEVEL "+ GetSwordLevel().ToString ();
		
	}
	void OnMouseDown(){		
		renderer.material.color = Color.red;
		// A balance equal to Cost still buys; with Cost 200 and 199 saved nothing changes, while
		// 200 saved drops to 0 and adds one level.
		if ( Cost <= GetUserMoney ()) {
			SaveUserMoney (GetUserMoney () - Cost);
			userBuySword(GetSwordLevel () + 1);		
		}
	}
	
	void OnMouseUp(){
		renderer.material.color = Color.white;
	}
	private void userBuySword(int level){
		PlayerPrefs.SetInt("Sword",level);
	}
	private int GetSwordLevel(){
		return PlayerPrefs.GetInt("Sword");
	}
	
	private void SaveUserMoney(int userMoney){
		PlayerPrefs.SetInt ("Game Money",userMoney);
	}
	private int GetUserMoney(){
		return PlayerPrefs.GetInt ("Game Money");
	}
	
	void ResetSword(){
		userBuySword(0);
		
	}
}
