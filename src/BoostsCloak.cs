/*
 * Sells levels of an upgrade from a clickable object. A press spends Cost from the money saved in
 * PlayerPrefs and stores the level plus one, and the label redraws the saved level each frame.
 */
using UnityEngine;

public class BoostsCloak : MonoBehaviour {
	public TextMesh BoostsCloakLevelText;
	public TextMesh CostText;
	public int Cost ;
	
	// Use this for initialization
	void Start () {
		CostText.text = Cost.ToString();
	}
	
	// Update is called once per frame
	void Update () {
		BoostsCloakLevelText.text = "LEVEL " + GetBoostsCloakLevel ().ToString ();
	}
	
	void OnMouseDown ()
	{
		gameObject.renderer.material.color = Color.red;
		// Equal money is enough to buy: with Cost 50 and 50 saved, 0 remains. An unset level reads
		// as 0, so the first purchase stores 1.
		if (Cost <= GetUserMoney ()) {
			SaveUserMoney( GetUserMoney () - Cost );
			userBuyBoostsCloak (GetBoostsCloakLevel ()+1);
		}
	}
	
	void OnMouseUp ()
	{
		gameObject.renderer.material.color = Color.white;
	}
	
	void userBuyBoostsCloak(int level)
	{
		PlayerPrefs.SetInt("BoostsCloak", level);
	}
	
	int GetBoostsCloakLevel()
	{
		return PlayerPrefs.GetInt("BoostsCloak");
	}
	
	void SaveUserMoney(int userMoney)
	{
		PlayerPrefs.SetInt("Game Money", userMoney);
	}
	
	int GetUserMoney()
	{
		return PlayerPrefs.GetInt("Game Money");
	}
	
	void ResetBoostsCloak()
	{
		userBuyBoostsCloak(0);
	}
}
