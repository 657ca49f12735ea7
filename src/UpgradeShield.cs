/*
 * Sells "UpgradeShield" levels: a press withdraws Cost from saved "Game Money" and adds one level,
 * and the label redraws the level each frame. ResetPurchase later refunds 50 per level, whatever
 * Cost was.
 */
using UnityEngine;

public class UpgradeShield : MonoBehaviour {
	public TextMesh UpgradeShieldLevelText;
	public TextMesh CostText;
	public int Cost;

	// Use this for initialization
	void Start () {
		
		CostText.text = Cost.ToString ();
	}
	
	// Update is called once per frame
	void Update () {
		
		UpgradeShieldLevelText.text = "LEVEL " + GetUpgradeShieldLevel ().ToString ();
		
	}
	void OnMouseDown () {		
		renderer.material.color = Color.red;
		// Equal balance still buys: Cost 250 against 250 saved leaves 0, and an unset level reads
		// 0, so it becomes 1.
		if (Cost <= GetUserMoney ()) {
			SaveUserMoney (GetUserMoney () - Cost);
			userBuyUpgradeShield (GetUpgradeShieldLevel () + 1);
		}
	}
	
	void OnMouseUp () {
		renderer.material.color = Color.white;
	}
	
	private void userBuyUpgradeShield (int level) {
		PlayerPrefs.SetInt ("UpgradeShield", level);
	}
	
	private int GetUpgradeShieldLevel () {
		return PlayerPrefs.GetInt ("UpgradeShield");
	}
	
	private void SaveUserMoney (int userMoney) {
		PlayerPrefs.SetInt ("Game Money", userMoney);
	}
	
	private int GetUserMoney () {
		return PlayerPrefs.GetInt ("Game Money");
	}
	
	void ResetUpgradeShield () {
		userBuyUpgradeShield (0);
	}
}
