// The start: does the host's part. It registers the three scenes, loads the title, then plays
// lines of keys from standard input and prints the screen after each.
using System;
using System.Globalization;
using UnityEngine;

public static class Program {

	public static void Main() {
		Scenes.Register();
		Application.LoadLevel("Title");
		Application.Frame();
		string line;
		while ((line = Console.ReadLine()) != null) {
			Play(line);
			Show();
		}
	}

	// KEYS [SECONDS]: keys joined by + (or - for none), held for the seconds (one frame if none), then let go 
	public static void Play(string line) {
		string[] parts = line.Trim().Split(' ', StringSplitOptions.RemoveEmptyEntries);
		if (parts.Length == 0) return;
		Input.Hold(parts[0] == "-" ? new string[0] : parts[0].Split('+'));
		int frames = parts.Length > 1 ? (int)Math.Round(float.Parse(parts[1], CultureInfo.InvariantCulture) * 60) : 1;
		for (int i = 0; i < Math.Max(frames, 1); i++) Application.Frame();
		Input.Hold();
	}

	static void Show() {
		Console.WriteLine("== " + Application.loadedLevelName + " " + Time.timeSinceLevelLoad.ToString("0.00"));
		foreach (GameObject g in GameObject.scene) {
			GUIText text = g.GetComponent<GUIText>();
			GUITexture texture = g.GetComponent<GUITexture>();
			if (text != null && !string.IsNullOrEmpty(text.text)) Console.WriteLine(g.name + ": " + text.text);
			if (texture != null) Console.WriteLine(g.name + ": " + texture.pixelInset.x);
		}
		foreach (string label in GUI.labels) Console.WriteLine(label);
		Camera camera = Camera.main;
		if (camera == null) return;
		foreach (GameObject g in GameObject.scene) {
			Vector3 p = camera.WorldToViewportPoint(g.transform.position);
			if (g.GetComponent<GUIText>() == null && g.GetComponent<GUITexture>() == null && 0 <= p.x && p.x <= 1 && 0 <= p.y && p.y <= 1)
				Console.WriteLine(g.name + " " + g.transform.position.x.ToString("0.0") + ", " + g.transform.position.y.ToString("0.0"));
		}
	}
}
