using UnityEngine;

public class SoundManager : MonoBehaviour {
	void Update () {
		// Checked every frame, and 0 is also what an unset key reads. Play restarts a playing clip,
		// so it is started only when it is not playing.
		if (PlayerPrefs.GetInt ("SFX Setting") == 0 && !audio.isPlaying) {
			audio.Play();
		}
	}
}
