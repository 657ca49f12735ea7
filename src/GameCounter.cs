using UnityEngine;

public class GameCounter : MonoBehaviour {

	public int onestar;
	public int twostar;
	public int threestar;
	public Material[] StarMaterial ;
	public Transform[] Star ;
	public TextMesh TextScore ;
	public TextMesh BestScore ;
	// Use this for initialization
	void Start () {

		// Clears the stars first so that unearned ones show no material.
		Star[0].renderer.material = null;
		Star[1].renderer.material = null;
		Star[2].renderer.material = null;
		// Score and coins are name lengths of the "Game Over" and "Coin" tagged objects. Both must
		// exist, or .name throws. This end panel carries the "Game Over" tag too, so the player is
		// the tagged object that is not this one.
		GameObject[] gameOver = GameObject.FindGameObjectsWithTag("Game Over");
		string score = (gameOver[0] != gameObject ? gameOver[0] : gameOver[1]).name;
		int  GameScore = score.Length;
		string count_coin = GameObject.FindGameObjectWithTag("Coin").name;
		// Ten coins per character, so a six-character name adds 60.
		int  GameCoin= count_coin.Length * 10;
		
		SaveUserMoney(GetUserMoney()+GameCoin);
		
		Debug.Log("Save Money");
		
		int bestScore = GetScore();
		// A tie also rewrites the saved best.
		if(GameScore >= bestScore){
			SaveBestcore(score.Length);
			Debug.Log("NewScore");
		}
		
		TextScore.text = TextScore.text + " " + score.Length;
		BestScore.text = BestScore.text + " " + GetScore();
	

		// Each threshold is checked on its own, so a star lights whether or not the others did.
		if(GameScore >= onestar){
			Star[0].renderer.material = StarMaterial[0];
		}
		if(GameScore >= twostar){
			Star[1].renderer.material = StarMaterial[1];
		}
		if(GameScore >= threestar){
			Star[2].renderer.material = StarMaterial[2];
		}
	}
	
	
	void SaveBestcore(int timescore){
		PlayerPrefs.SetInt("Game Score",timescore);
	}
	
	int GetScore(){
		return PlayerPrefs.GetInt("Game Score");
		
	}	
	
	void SaveUserMoney(int userMoney){
		PlayerPrefs.SetInt("Game Money" ,userMoney);
	}
	
	int GetUserMoney(){
		return PlayerPrefs.GetInt("Game Money");
	}		
}
