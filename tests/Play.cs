// Starts a scene as the example does, with a PlayerPrefs file of the tests' own, and plays lines of keys.
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Play {

	public static void Prefs() {
		PlayerPrefs.path = Path.Combine(Path.GetTempPath(), "tests-" + System.Environment.ProcessId + ".playerprefs");
		File.Delete(PlayerPrefs.path);
	}

	public static void Load(string scene) {
		Prefs();
		GameController.playerLives = 3;
		GameController.playerScore = 0;
		GameController.stageNum = 1;
		Time.timeScale = 1;
		Scenes.Register();
		Application.LoadLevel(scene);
		Application.Frame();
	}

	public static void Keys(params string[] lines) {
		foreach (string line in lines) Program.Play(line);
	}

	public static T Get<T>(string name) where T : Component {
		return GameObject.Find(name).GetComponent<T>();
	}
}
