/*
 * Shows saved "Game Money" plus 10 per character in MoneyString's object name: 200 saved and 3
 * characters show 230.
 */
using UnityEngine;

public class UpdateMoney : MonoBehaviour {
	public TextMesh Money;
	public Transform MoneyString;

	
	// Update is called once per frame
	void Update () {
		Money.text = (GetUserMoney()+(MoneyString.gameObject.name).Length*10).ToString ();
		
	}
	private int GetUserMoney(){
		return PlayerPrefs.GetInt ("Game Money");
	}
}
