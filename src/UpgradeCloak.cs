/*
 * Sells "UpgradeCloak" levels: a press withdraws Cost from saved "Game Money" and adds one level,
 * and the label redraws the level each frame. ResetPurchase later refunds 50 per level, whatever
 * Cost was.
 */
using UnityEngine;

public class UpgradeCloak : MonoBehaviour {
	public TextMesh UpgradeCloakLevelText;
	public TextMesh CostText;
	public int Cost;

	// Use this for initialization
	void Start () {
		
		CostText.text = Cost.ToString ();
	}
	
	// Update is called once per frame
	void Update () {
		
		UpgradeCloakLevelText.text = "LEVEL " + GetUpgradeCloakLevel ().ToString ();
		
	}
	void OnMouseDown () {		
		renderer.material.color = Color.red;
		// Equal balance still buys: Cost 300 against 300 saved leaves 0, and an unset level reads
		// 0, so it becomes 1.
		if (Cost <= GetUserMoney ()) {
			SaveUserMoney (GetUserMoney () - Cost);
			userBuyUpgradeCloak (GetUpgradeCloakLevel () + 1);
		}
	}
	
	void OnMouseUp () {
		renderer.material.color = Color.white;
	}

	private void userBuyUpgradeCloak (int level) {
		PlayerPrefs.SetInt ("UpgradeCloak", level);
	}

	private int GetUpgradeCloakLevel () {
		return PlayerPrefs.GetInt ("UpgradeCloak");
	}
	
	private void SaveUserMoney (int userMoney) {
		PlayerPrefs.SetInt ("Game Money", userMoney);
	}

	private int GetUserMoney () {
		return PlayerPrefs.GetInt ("Game Money");
	}

	void ResetUpgradeCloak () {
		userBuyUpgradeCloak (0);
	}
}
