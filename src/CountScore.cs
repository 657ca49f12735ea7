using UnityEngine;

/// <summary>
/// Holds a GameScore reference only. Start and Update do nothing.
/// </summary>
public class CountScore : MonoBehaviour {
	public GUIText GameScore;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	}
}
