using UnityEngine;

public class SoundManager : MonoBehaviour {
	void Update () {
		// Checked every frame, and 0 is also what an unset key reads.
		if (PlayerPrefs.GetInt ("SFX Setting") == 0) {
			audio.Play();
		}
	}
}
