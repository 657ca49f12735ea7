using UnityEngine;

public class UpdateStatus : MonoBehaviour {
	
	public TextMesh GameStatus;
	
	// Update is called once per frame
	void Update () {
		// Shows this object's tag, for example "Game Over" once ObstacleColor sets it.
		GameStatus.text = this.tag;
		
	}
}
