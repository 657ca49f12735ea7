/*
 * Refunds all twelve saved purchase levels on release: their sum earns 50 "Game Money" per level,
 * then every one of those levels is set back to 0.
 */
using UnityEngine;

public class ResetPurchase : MonoBehaviour {
	void OnMouseDown(){		
		renderer.material.color = Color.red;
	}
	
	void OnMouseUp(){
		renderer.material.color = Color.white;		
		// Each summed key is zeroed below, so a second press refunds nothing.
		int sumpurchase=
			PlayerPrefs.GetInt ("BoostsCloak")+
			PlayerPrefs.GetInt ("BoostsMagnet")+
			PlayerPrefs.GetInt ("BoostsShield")+
			PlayerPrefs.GetInt ("BoostsSlowMo")+
			PlayerPrefs.GetInt ("Amor")+
			PlayerPrefs.GetInt ("Boots")+
			PlayerPrefs.GetInt ("Coat")+
			PlayerPrefs.GetInt ("Sword")+
			PlayerPrefs.GetInt ("UpgradeCloak")+
			PlayerPrefs.GetInt ("UpgradeMagnet")+
			PlayerPrefs.GetInt ("UpgradeShield")+
			PlayerPrefs.GetInt ("UpgradeSlowMo");
		// The sum is read before the keys are zeroed; 2 "Amor" levels and 3 "Sword" levels add 5 ×
		// 50 = 250, and unset keys count as 0.
		PlayerPrefs.SetInt("Game Money",PlayerPrefs.GetInt("Game Money") + sumpurchase * 50);
		PlayerPrefs.SetInt("BoostsCloak",0);
		PlayerPrefs.SetInt("BoostsMagnet",0);
		PlayerPrefs.SetInt("BoostsShield",0);
		PlayerPrefs.SetInt("BoostsSlowMo", 0);
		PlayerPrefs.SetInt("Amor",0);
		PlayerPrefs.SetInt("Boots",0);
		PlayerPrefs.SetInt("Coat",0);
		PlayerPrefs.SetInt("Sword",0);
		PlayerPrefs.SetInt("UpgradeCloak",0);
		PlayerPrefs.SetInt("UpgradeMagnet",0);
		PlayerPrefs.SetInt("UpgradeShield",0);
		PlayerPrefs.SetInt("UpgradeSlowMo", 0);

	}

}
