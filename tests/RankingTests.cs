using UnityEngine;
using Xunit;

public class RankingTests {

	[Fact]
	public void DefaultsAreSeededOnceAndAScoreTakesItsPlace() {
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
		ScoreScript.InitScore();
		Assert.Equal("TIE", PlayerPrefs.GetString("3HScoreName"));
	}
}
