/*
 * Sells "UpgradeMagnet" levels: a press withdraws Cost from saved "Game Money" and adds one level,
 * and the label redraws the level each frame. ResetPurchase later refunds 50 per level, whatever
 * Cost was.
 */
using UnityEngine;

public class UpgradeMagnet : MonoBehaviour {
	public TextMesh UpgradeMagnetLevelText;
	public TextMesh CostText;
	public int Cost;

	// Use this for initialization
	void Start () {
		
		CostText.text = Cost.ToString ();
	}
	
	// Update is called once per frame
	void Update () {
		
		UpgradeMagnetLevelText.text = "LEVEL " + GetUpgradeMagnetLevel ().ToString ();
		
	}
	void OnMouseDown () {		
		renderer.material.color = Color.red;
		// Equal balance still buys: Cost 150 against 400 saved leaves 250, and level 1 becomes 2;
		// below Cost, nothing is saved.
		if (Cost <= GetUserMoney ()) {
			SaveUserMoney (GetUserMoney () - Cost);
			userBuyUpgradeMagnet (GetUpgradeMagnetLevel () + 1);
		}
	}
	
	void OnMouseUp () {
		renderer.material.color = Color.white;
	}
	
	private void userBuyUpgradeMagnet (int level) {
		PlayerPrefs.SetInt ("UpgradeMagnet", level);
	}
	
	private int GetUpgradeMagnetLevel () {
		return PlayerPrefs.GetInt ("UpgradeMagnet");
	}
	
	private void SaveUserMoney (int userMoney) {
		PlayerPrefs.SetInt ("Game Money", userMoney);
	}
	
	private int GetUserMoney () {
		return PlayerPrefs.GetInt ("Game Money");
	}
	
	void ResetUpgradeMagnet () {
		userBuyUpgradeMagnet (0);
	}
}
