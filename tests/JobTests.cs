/*
 * Drives the built scenes frame by frame and checks each game job against what the scripts leave
 * in the scene, in static game state and in the GUI labels. Each test loads a scene through Play,
 * then feeds key strings in the KEYS [SECONDS] form that Program.Play reads. It looks objects up
 * by the names that Scenes gives them. Enemies, items and bullets are made by copying the prefabs
 * that spawners and shooters hold, so no test waits for their timers. Long tests raise
 * GameController.playerLives right after the load so the ship lasts until the checks.
 */
using System.Linq;
using UnityEngine;
using Xunit;

// One test a job of the game, through the scenes as the example builds them.
public class JobTests {

	/// <summary>
	/// This is looked up on every use rather than cached, because each scene load removes the old
	/// objects and builds a new player.
	/// </summary>
	static Transform Ship { get { return Play.Get<Transform>("player"); } }

	static GameObject Spawned(string spawner, Vector3 offset) {
		// The copy is placed straight into the scene at an offset from the ship, skipping the
		// spawner's delay.
		return (GameObject)Object.Instantiate(Play.Get<enemySpawn>(spawner).enemyPrefab, Ship.position + offset, Quaternion.identity);
	}

	static GameObject EnemyBullet(Vector3 position) {
		return (GameObject)Object.Instantiate(Play.Get<enemyWeapons>("shooter0").bulletPrefab, position, Quaternion.identity);
	}

	[Fact]
	public void TitlePromptBlinksAndZStartsTheStage() {
		Play.Load("Title");
		GUIText prompt = Play.Get<GUIText>("prompt");
		Play.Keys("- 1.1");
		Assert.Equal("Press Z key down", prompt.text);
		Play.Keys("- 1");
		Assert.Equal("", prompt.text);
		Play.Keys("z");
		Assert.Equal("level01", Application.loadedLevelName);
	}

	[Fact]
	public void StageNumberBlinksTimerCountsAndLabelsShow() {
		Play.Load("level01");
		GUIText message = Play.Get<GUIText>("message");
		Play.Keys("- 0.6");
		Assert.Equal("STAGE 1", message.text);
		Play.Keys("- 0.5");
		Assert.Equal("", message.text);
		Play.Keys("- 2");
		Assert.Equal("", message.text);
		// The timer is read after 0.6 + 0.5 + 2 = 3.1 s of play.
		Assert.InRange(float.Parse(Play.Get<GUIText>("timer").text), 3.05f, 3.15f);
		Assert.Equal(new[] { "Score: 0", "HiScore: 100000", "Lives: 3" }, GUI.labels);
	}

	[Fact]
	public void ArrowsMoveTheShipInsideTheMarginsWhileTheViewScrolls() {
		Play.Load("level01");
		Play.Keys("up+left 3");
		Vector3 view = Camera.main.WorldToViewportPoint(Ship.position);
		Assert.InRange(view.y, 0.9f, 0.95f);
		// The view is 10 × 1024 / 768 ≈ 13.3 units wide, so this band is about 0.33 to 0.67 units
		// inside the left edge.
		Assert.InRange(view.x, 0.025f, 0.05f);
		Play.Keys("down+right 4");
		view = Camera.main.WorldToViewportPoint(Ship.position);
		Assert.InRange(view.x, 0.95f, 0.975f);
		Assert.InRange(Camera.main.transform.position.x, 6.9f, 7.1f);
	}

	[Fact]
	public void AShotThatDestroysAnEnemyAddsItsScore() {
		Play.Load("level01");
		Play.Keys("-");
		GameObject enemy = Spawned("enemySpawn0", new Vector3(1.2f, 0, 0));
		Play.Keys("z", "- 0.2");
		// The implicit bool on Object is false once the object has been removed.
		Assert.False(enemy);
		Assert.Equal(100, GameController.playerScore);
		Assert.NotNull(GameObject.Find("explosion(Clone)"));
		// one with no explosion set goes all the same 
		enemy = Spawned("enemySpawn0", new Vector3(1.2f, 0, 0));
		enemy.GetComponent<enemyDamege>().explosionPrefab = null;
		Play.Keys("z", "- 0.2");
		Assert.False(enemy);
	}

	[Fact]
	public void ItemsMoveTheCursorAndXAppliesTheSlot() {
		Play.Load("level01");
		Play.Keys("-");
		GUITexture cursor = Play.Get<GUITexture>("optionCursor");
		Pick(2);
		// Each item moves the cursor 140 pixels from 148, so two items give 148 + 2 × 140 = 428.
		Assert.Equal(428, cursor.pixelInset.x);
		Play.Keys("x", "z");
		Assert.Equal(-1000, cursor.pixelInset.x);
		Assert.NotNull(GameObject.Find("missile(Clone)"));
		// five slots, then off 
		for (int i = 1; i <= 6; i++) {
			Pick(1);
			// Items 1 to 5 give 288 up to 848, and a sixth takes the cursor off, to -1000.
			Assert.Equal(i == 6 ? -1000 : 148 + i * 140, cursor.pixelInset.x);
		}
		Pick(5);
		Play.Keys("x", "- 0.5", "z");
		// the helper fires too 
		Assert.NotNull(GameObject.Find("option(Clone)"));
		// One bullet comes from the ship and one from the helper.
		Assert.Equal(2, GameObject.scene.Count(g => g.name == "bullet(Clone)"));
	}

	static void Pick(int items) {
		for (int i = 0; i < items; i++) {
			Spawned("itemSpawn0", new Vector3(1, 0, 0));
			Play.Keys("- 0.2");
		}
	}

	[Fact]
	public void TwinShotsClimbAndTheLaserReplacesShotAndTwin() {
		Play.Load("level01");
		Play.Keys("-");
		playerScript ship = Play.Get<playerScript>("player");
		ship.powerUpActive(3);
		Play.Keys("z", "- 0.1");
		// The twin shot has climbed about 1 unit in 0.1 s, while the plain shot keeps y = 0.
		Assert.InRange(GameObject.Find("twin(Clone)").transform.position.y, 0.9f, 1.1f);
		Assert.Equal(0, GameObject.Find("bullet(Clone)").transform.position.y);
		ship.powerUpActive(4);
		Play.Keys("- 1.6", "z");
		Assert.NotNull(GameObject.Find("laser(Clone)"));
		Assert.Null(GameObject.Find("bullet(Clone)"));
		Assert.Null(GameObject.Find("twin(Clone)"));
	}

	[Fact]
	public void AtMostFourHelpersEachFollowingTheOneBefore() {
		Play.Load("level01");
		Play.Keys("-");
		for (int i = 0; i < 5; i++) {
			Play.Get<playerScript>("player").powerUpActive(5);
			Play.Keys("-");
		}
		optionController[] helpers = GameObject.FindGameObjectsWithTag("option").Select(g => g.GetComponent<optionController>()).OrderBy(o => o.index).ToArray();
		// Five power-ups are given, but only four helpers exist.
		Assert.Equal(4, helpers.Length);
		Assert.Same(Ship, helpers[0].target);
		for (int i = 1; i < 4; i++) Assert.Same(helpers[i - 1].transform, helpers[i].target);
	}

	[Fact]
	public void MissilesFlyAlongTheGroundAndHitEnemies() {
		Play.Load("level01");
		Play.Keys("-");
		Play.Get<playerScript>("player").powerUpActive(2);
		GameObject boss = GameObject.Find("enemyBoss");
		boss.transform.position = Ship.position + new Vector3(8, -3.5f, 0);
		Play.Keys("z", "- 0.8");
		GameObject missile = GameObject.Find("missile(Clone)");
		Assert.InRange(missile.transform.position.y, -3.6f, -3.4f);
		Play.Keys("- 0.5");
		Assert.False(missile);
		// The boss loses 10 of its 200 hit points to one missile.
		Assert.Equal(190, boss.GetComponent<enemyDamege>().hitPoint);
	}

	[Fact]
	public void SpawnersReleaseEnemiesThatFlyLeft() {
		Play.Load("level01");
		Play.Keys("- 10");
		GameObject enemy = GameObject.Find("enemy(Clone)");
		float x = enemy.transform.position.x;
		Play.Keys("- 0.2");
		// enemySpeed is 2, so 0.2 s moves the enemy 0.4 units left.
		Assert.InRange(enemy.transform.position.x, x - 0.41f, x - 0.39f);
	}

	[Theory]
	[InlineData(0, 1)]
	[InlineData(1, 3)]
	[InlineData(2, 12)]
	[InlineData(3, 2)]
	public void ShootersFireTheirPatternInRange(int style, int bullets) {
		Play.Load("level01");
		Play.Keys("-");
		// The shooter is placed 7.5 units ahead, inside its attack distance of 8, and 3.05 s
		// covers one fire delay of 3.
		Play.Get<Transform>("shooter" + style).position = Ship.position + new Vector3(7.5f, 0, 0);
		Play.Keys("- 3.05");
		Assert.Equal(bullets, GameObject.scene.Count(g => g.name == "enemyBullet(Clone)"));
	}

	[Fact]
	public void EnemyBulletsAimForAWhileThenFlyOnAndAHitCostsALife() {
		Play.Load("level01");
		Play.Keys("-");
		GameObject bullet = EnemyBullet(Ship.position + new Vector3(5, 0, 0));
		// The bullet aims for its 0.5 s aiming time, and only then does the ship move up. The
		// bullet must keep the ship's old height.
		Play.Keys("- 0.6", "up 0.6");
		Assert.InRange(bullet.transform.position.y, -0.05f, 0.05f);
		EnemyBullet(Ship.position + new Vector3(2, 0, 0));
		Play.Keys("- 1");
		Assert.Equal(2, GameController.playerLives);
	}

	[Fact]
	public void EnemyBulletsStopAtTheGroundAndAtHelpers() {
		Play.Load("level01");
		Play.Keys("-");
		Play.Get<playerScript>("player").powerUpActive(5);
		Play.Keys("-");
		GameObject atGround = EnemyBullet(new Vector3(Ship.position.x + 3, -4, 0));
		GameObject atHelper = EnemyBullet(GameObject.Find("option(Clone)").transform.position);
		// Two frames are enough for both bullets to meet the ground box and the helper.
		Play.Keys("-", "-");
		Assert.False(atGround);
		Assert.False(atHelper);
		Assert.Equal(3, GameController.playerLives);
	}

	[Fact]
	public void TouchingAnEnemyOrTheGroundCostsALife() {
		Play.Load("level01");
		Play.Keys("-");
		Spawned("enemySpawn0", new Vector3(0.5f, 0, 0));
		Play.Keys("-");
		Assert.Equal(2, GameController.playerLives);
		Play.Keys("down 1.5");
		Assert.Equal(1, GameController.playerLives);
		// the last life lost ends the game 
		Play.Keys("up 0.5", "- 1", "down 0.6");
		Assert.Equal("GAME OVER", Play.Get<GUIText>("message").text);
		Play.Keys("- 3");
		Assert.Equal("ranking", Application.loadedLevelName);
	}

	[Fact]
	public void TheBossWakesSearchesForTheShipAndItsDeathClearsTheStage() {
		Play.Load("level01");
		GameController.playerLives = 1000;
		// At 1 unit a second, the camera is near x = 95 here, with the boss placed at x = 100.
		Play.Keys("- 95.1");
		Transform boss = Play.Get<Transform>("enemyBoss");
		float x = Camera.main.transform.position.x;
		Play.Keys("- 4.7");
		// The scroll has stopped, so the camera's x is unchanged after 4.7 s.
		Assert.Equal(x, Camera.main.transform.position.x);
		Assert.Equal(100, boss.position.x);
		Assert.InRange(boss.position.y - Ship.position.y, -0.05f, 0.05f);
		Play.Keys("- 1.3");
		Assert.InRange(boss.position.x, 98.6f, 99.2f);
		for (int i = 0; i < 60 && boss; i++) Play.Keys("z", "- 0.1");
		Assert.False(boss);
		Assert.Equal("STAGE CLEAR ", Play.Get<GUIText>("message").text);
		Assert.True(GameController.playerScore >= 5000);
	}

	[Fact]
	public void StageClearLeadsToStageTwoAndItsClearToTheRanking() {
		Play.Load("level01");
		GameController.playerLives = 1000;
		Play.Keys("- 160.1");
		Assert.Equal("STAGE CLEAR ", Play.Get<GUIText>("message").text);
		Play.Keys("- 3");
		Assert.Equal(2, GameController.stageNum);
		Play.Keys("- 0.6");
		Assert.Equal("STAGE 2", Play.Get<GUIText>("message").text);
		// Setting the flag directly clears stage 2 without fighting its boss. The clear after
		// stage 2 raises stageNum to 3 and ends in GAME OVER, and the ranking puts stageNum back
		// to 1.
		GameController.stageClearFlag = true;
		Play.Keys("- 3.1");
		Assert.Equal("GAME OVER", Play.Get<GUIText>("message").text);
		Assert.Equal(3, GameController.stageNum);
		Play.Keys("- 3");
		Assert.Equal("ranking", Application.loadedLevelName);
		Assert.Equal(1, GameController.stageNum);
	}

	[Fact]
	public void PFreezesTheGameAndPAgainResumes() {
		Play.Load("level01");
		Play.Keys("- 1.2", "p");
		Transform camera = Camera.main.transform;
		float x = camera.position.x;
		Play.Keys("- 1");
		Assert.Equal("PAUSE", Play.Get<GUIText>("message").text);
		Assert.True(AudioListener.pause);
		Assert.Equal(x, camera.position.x);
		Play.Keys("p", "- 1");
		Assert.Equal("", Play.Get<GUIText>("message").text);
		Assert.False(AudioListener.pause);
		// After resuming, one second at speed 1 moves the camera about 1 unit.
		Assert.True(camera.position.x > x + 0.9f);
	}

	[Fact]
	public void TheViewScrollsTheBackgroundLoopsAndWhatLeavesIsRemoved() {
		Play.Load("level01");
		GameController.playerLives = 1000;
		Play.Keys("-");
		Transform explosion = Play.Get<playerScript>("player").explosion;
		Object left = Object.Instantiate(explosion, Ship.position + new Vector3(-2, 0, 0), Quaternion.identity);
		Object right = Object.Instantiate(explosion, Ship.position + new Vector3(12, 0, 0), Quaternion.identity);
		Play.Keys("- 1");
		Assert.True(left);
		// The copy 12 units ahead lies outside the 13.3-unit-wide view and is removed, while the
		// copy 2 units behind is still inside it.
		Assert.False(right);
		Play.Keys("- 40");
		Assert.False(left);
		Assert.InRange(Play.Get<Transform>("background").position.x, -1f, 0f);
		// After 41 s of scrolling, the left copy has fallen out of view, and the looping
		// background has come back to between -1 and 0.
		Assert.InRange(Camera.main.transform.position.x, 40.9f, 41.1f);
	}
}
