using UnityEngine;

public class ScoreUpdate : MonoBehaviour {
	public TextMesh Score;
	public Transform ScoreString;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		// Score is the length of the object's name, so each matched colour adds one point.
		Score.text = string.Empty + (ScoreString.gameObject.name).Length;
		
	}
}
