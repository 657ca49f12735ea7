// The start: plays the engine's part for the scripts of src/. It loads MainMenu, then reads commands
// from standard input, one a line, until the input ends:
//   click NAME         press and release the mouse on the live object of that name, over two frames
//   swipe left|right   press and release with the release left or right of the press
//   wait SECONDS       run frames of 1/30 s
//   look               print the live objects under their parents, the level and the time scale
using System.Globalization;
using UnityEngine;

public static class Program {
	public static void Main() {
		Scenes.Register();
		Application.LoadLevel("MainMenu");
		string line;
		while ((line = System.Console.ReadLine()) != null) {
			string[] words = line.Trim().Split(new[] { ' ' }, 2);
			string argument = words.Length > 1 ? words[1].Trim() : "";
			float seconds;
			if (words[0] == "") {
				continue;
			} else if (words[0] == "click") {
				GameObject target = Host.Find(argument);
				if (target == null) {
					System.Console.WriteLine("no live object named \"" + argument + "\"");
					continue;
				}
				Host.Press(target, 0);
				System.Console.WriteLine("pressed " + argument + Paint(target));
				Host.Release(target, 0);
				System.Console.WriteLine("released " + argument + Paint(target));
			} else if (words[0] == "swipe" && (argument == "left" || argument == "right")) {
				Swipe(argument == "left");
			} else if (words[0] == "wait" && float.TryParse(argument, NumberStyles.Float, CultureInfo.InvariantCulture, out seconds)) {
				Wait(seconds);
			} else if (words[0] == "look") {
				foreach (GameObject obj in Host.Live()) {
					if (obj.transform.parent == null) Look(obj, "");
				}
				System.Console.WriteLine("level " + Application.loadedLevelName + ", time scale " + Time.timeScale.ToString(CultureInfo.InvariantCulture));
			} else {
				System.Console.WriteLine("unknown command: " + line.Trim());
			}
		}
	}

	// A press and a release with the release left (or right) of the press.
	public static void Swipe(bool left) {
		Host.Press(null, 100);
		Host.Release(null, left ? 50 : 150);
	}

	public static void Wait(float seconds) {
		for (int i = 0; i < System.Math.Round(seconds * 30); i++) Host.Frame(1f / 30);
	}

	static string Paint(GameObject obj) {
		Renderer renderer = obj.renderer;
		if (renderer == null) return "";
		if (renderer.sharedMaterial == null) return ", no material";
		Material material = renderer.sharedMaterial;
		return ", " + material.name + " " + material.color + (material.mainTexture == null ? "" : " showing " + material.mainTexture.name);
	}

	// Name, tag, text, material or texture, the position of a top object or of what collides, and
	// whether its sound played since the last look; then its live children, indented.
	static void Look(GameObject obj, string indent) {
		string line = indent + "\"" + obj.name + "\"" + (obj.tag == "Untagged" ? "" : " tagged " + obj.tag);
		TextMesh text = obj.GetComponent<TextMesh>();
		if (text != null) line += ", text \"" + text.text + "\"";
		line += Paint(obj);
		if (indent == "" || obj.GetComponent<Collider>() != null) line += ", at " + obj.transform.position;
		if (obj.GetComponent<ButtonDynamic>() != null) line += ", scale " + obj.transform.localScale;
		if (obj.audio != null && obj.audio.isPlaying) {
			line += ", sound played";
			obj.audio.isPlaying = false;
		}
		System.Console.WriteLine(line);
		for (int i = 0; i < obj.transform.childCount; i++) {
			GameObject child = obj.transform.GetChild(i).gameObject;
			if (child.activeInHierarchy) Look(child, indent + "  ");
		}
	}
}
