/*
 * Sells "UpgradeSlowMo" levels: a press withdraws Cost from saved "Game Money" and adds one level,
 * and the label redraws the level each frame. ResetPurchase later refunds 50 per level, whatever
 * Cost was.
 */
using UnityEngine;

public class UpgradeSlowMo : MonoBehaviour {
	public TextMesh UpgradeSlowMoLevelText;
	public TextMesh CostText;
	public int Cost;
	
	// Use this for initialization
	void Start () {
		
		CostText.text = Cost.ToString ();
	}
	
	// Update is called once per frame
	void Update () {
		
		UpgradeSlowMoLevelText.text = "LEVEL " + GetUpgradeSlowMoLevel ().ToString ();
		
	}
	void OnMouseDown () {		
		renderer.material.color = Color.red;
		// Equal balance still buys: Cost 100 against 350 saved leaves 250, and level 3 becomes 4;
		// below Cost, nothing is saved.
		if (Cost <= GetUserMoney ()) {
			SaveUserMoney (GetUserMoney () - Cost);
			userBuyUpgradeSlowMo (GetUpgradeSlowMoLevel () + 1);
		}
	}
	
	void OnMouseUp () {
		renderer.material.color = Color.white;
	}
	
	private void userBuyUpgradeSlowMo (int level) {
		PlayerPrefs.SetInt ("UpgradeSlowMo", level);
	}
	
	private int GetUpgradeSlowMoLevel () {
		return PlayerPrefs.GetInt ("UpgradeSlowMo");
	}
	
	private void SaveUserMoney (int userMoney) {
		PlayerPrefs.SetInt ("Game Money", userMoney);
	}
	
	private int GetUserMoney () {
		return PlayerPrefs.GetInt ("Game Money");
	}
	
	void ResetUpgradeSlowMo () {
		userBuyUpgradeSlowMo (0);
	}
}
