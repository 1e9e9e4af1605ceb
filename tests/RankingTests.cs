/*
 * Checks the high-score table directly through ScoreScript on a freshly deleted prefs file, and
 * through a played game that reaches the ranking scene.
 */
using UnityEngine;
using Xunit;

public class RankingTests {

	[Fact]
	public void DefaultsAreSeededOnceAndAScoreTakesItsPlace() {
		// Deleting the prefs file first makes InitScore seed the defaults checked below.
		Play.Prefs();
		ScoreScript.InitScore();
		Assert.Equal(100000, PlayerPrefs.GetInt("0HScore"));
		Assert.Equal("JJJ", PlayerPrefs.GetString("9HScoreName"));
		// a tie stays below the older entry, and the tenth drops off 
		ScoreScript.AddScore("TIE", 60000);
		Assert.Equal("CCC", PlayerPrefs.GetString("2HScoreName"));
		Assert.Equal("TIE", PlayerPrefs.GetString("3HScoreName"));
		Assert.Equal(40000, PlayerPrefs.GetInt("4HScore"));
		Assert.Equal("III", PlayerPrefs.GetString("9HScoreName"));
		// A second InitScore must not overwrite the table that already holds the inserted score.
		ScoreScript.InitScore();
		Assert.Equal("TIE", PlayerPrefs.GetString("3HScoreName"));
	}

	[Fact]
	public void AGameEndsWithItsScoreInPlaceAndAKeyReturnsToTheTitle() {
		Play.Load("level01");
		GameController.stageNum = 2;
		GameController.playerScore = 4200;
		Play.Keys("-");
		GameController.stageClearFlag = true;
		Play.Keys("- 6.1");
		Assert.Equal("ranking", Application.loadedLevelName);
		// The row starts off screen at -1200 and sits at 0 after the further keys are played.
		Assert.Equal(-1200, Play.Get<GUIText>("rank1").pixelOffset.x);
		Play.Keys("- 2");
		Assert.Equal(0, Play.Get<GUIText>("rank1").pixelOffset.x);
		Assert.Contains("GGG      5000", Play.Get<GUIText>("rank7").text);
		// 4200 falls between 5000 and 3000, pushing 1000 down to tenth.
		Assert.Contains("YOU      4200", Play.Get<GUIText>("rank8").text);
		Assert.Contains("HHH      3000", Play.Get<GUIText>("rank9").text);
		Assert.Contains("III      1000", Play.Get<GUIText>("rank10").text);
		Play.Keys("x");
		Assert.Equal("Title", Application.loadedLevelName);
	}
}
