using UnityEngine;

public class ServerUpdateScore : MonoBehaviour {
	public TextMesh userBestScore;
	// Use this for initialization
	void Start () {	

		// Appends the saved best once. It shows 0 before any scored game.
		userBestScore.text = userBestScore.text +" "+ GetScore().ToString();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	int GetScore(){
		return PlayerPrefs.GetInt("Game Score");
		
	}

}
