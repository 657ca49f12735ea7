/*
 * Drops a Coin clone at a random one of the first three spawn points each time the countdown runs
 * out, then restarts the countdown at 5.
 */
using UnityEngine;

public class CoinBorn : MonoBehaviour {
	public Transform[] CoinBornPoint ;
	public Transform Coin;
	public float BornIntervalTime ;
	public int seconds;
	bool isBorn =false ;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		
		BornIntervalTime -= Time.deltaTime;
		float time = Mathf.Abs(BornIntervalTime);
		// The (int) cast cuts off the fraction, so seconds reaches 0 once the timer falls below 1.
		// Coins therefore appear about every 4 seconds.
		seconds = (int)time % 60 ;
		
		if(seconds <= 0){
			isBorn = true;
			BornIntervalTime =5f;
		}
		
		if(isBorn == true){
			Transform CloneCoin =  (Transform)Instantiate(Coin, CoinBornPoint[Random.Range(0,3)].position,Quaternion.identity);	
			CloneCoin.name = "Coin";
			isBorn = false;
		}
		
	}
}
