/*
 * Starts a round by setting timeScale to 1 and spawning an Obstacle at z = -5. Every frame, while
 * time is stopped at 0, DrawGUI builds an end panel as a child of this object, names and tags it
 * "Game Over", and sets time to 0.1.
 */
using UnityEngine;

public class GameManager : MonoBehaviour {
	
	public Transform Obstacle ;
	public TextMesh GameStatus;
	public TextMesh GameCoinText;
	public GUIText GameScoreText;
	public int GameScoreInt;
	public int GameCoinInt;
	


	
	public Transform GUIEnd;
	public bool isDrawGUI;

	
	// Use this for initialization
	void Start () {
		Debug.Log("Game Started");
		GameStatus.text = "Game Started";
		Time.timeScale = 1;
		Transform CloneObstcl = (Transform)Instantiate(Obstacle, 
		new Vector3(0,0, -5), Quaternion.identity);		
		CloneObstcl.name = "Obstacle";
	}
	

	void Update () {
		if(Time.timeScale == 0){
			isDrawGUI = true;
		}else{
			isDrawGUI = false;
		}
		// isDrawGUI is recomputed every frame, so DrawGUI is called only while timeScale is
		// exactly 0.
		if(isDrawGUI == true){
			DrawGUI();
		}
		
	}
	
	void DrawGUI(){
		// Skipped while paused. The panel shares the player's "Game Over" tag, and GameCounter looks
		// the player up past it.
		if(GameStatus.text != "Game Pause"){
			Transform EndGUI = (Transform)Instantiate(GUIEnd, 
			new Vector3(this.transform.position.x,this.transform.position.y,this.transform.position.z - 2), Quaternion.identity);
			EndGUI.parent = this.transform;
			EndGUI.name = "Game Over";
			EndGUI.gameObject.tag = "Game Over";

			
			// Moving timeScale off 0 breaks the Update condition, so only one panel is spawned
			// each time play stops.
			Time.timeScale = 0.1f;		
		}
	}
	
		

	void GameScore(int crtScore){
		GameScoreText.text = GameScoreInt.ToString();
	}
	void GameCoin(int crtCoin){
		GameCoinText.text = GameCoinInt.ToString();
	}
	
}
