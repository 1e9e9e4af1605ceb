// The three scenes that the scripts load, built in code with the values an Inspector would have set.
using System;
using System.IO;
using UnityEngine;

public static class Scenes {

	/// <summary>
	/// The names are the keys that Application.LoadLevel is given, so they must match exactly, as
	/// in "Title", "level01" and "ranking". Engine.Load calls the stored builder after it has
	/// cleared the scene and before Awake.
	/// </summary>
	public static void Register() {
		Application.levels["Title"] = Title;
		Application.levels["level01"] = Level;
		Application.levels["ranking"] = Ranking;
	}

	// an object at x, y, with a collider of that size when it has one 
	static GameObject Make(string name, float x, float y, string tag = "Untagged", float width = 0, float height = 0, bool prefab = false) {
		// A prefab is kept out of GameObject.scene. It is never updated or drawn, and is only a
		// source for Object.Instantiate copies, which do join the scene.
		GameObject g = new GameObject(name, prefab) { tag = tag };
		g.transform.position = new Vector3(x, y, 0);
		// A width of 0, the default, means no Collider at all, and height is then ignored. The box
		// is always 1 deep, so for example the player's box is 1 by 0.5 by 1.
		if (width > 0) g.AddComponent<Collider>().size = new Vector3(width, height, 1);
		return g;
	}

	static void Title() {
		titleScript title = Make("title", 0, 0).AddComponent<titleScript>();
		title.keyInputText = Make("prompt", 0, 0).AddComponent<GUIText>();
	}

	static void Ranking() {
		rankingScript ranking = Make("ranking", 0, 0).AddComponent<rankingScript>();
		// The ten rank texts are separate objects named rank1 to rank10, each holding one GUIText.
		ranking.rankText = new GUIText[10];
		for (int i = 0; i < 10; i++) ranking.rankText[i] = Make("rank" + (i + 1), 0, 0).AddComponent<GUIText>();
	}

	static void Level() {
		GameObject camera = Make("Main Camera", 0, 0);
		camera.AddComponent<Camera>();
		// The camera scrolls at 1 unit a second, so the tests expect it near x = 7 after 7
		// seconds.
		camera.AddComponent<cameraController>().speed = 1;

		// prefabs 
		Transform explosion = Make("explosion", 0, 0, prefab: true).AddComponent<screenOut>().transform;
		// The enemy bullet aims for 0.5 s, flies at 4 and is removed after 4 s. Its 0.3 box is
		// what the ship and helpers touch.
		GameObject enemyBullet = Make("enemyBullet", 0, 0, width: 0.3f, height: 0.3f, prefab: true);
		enemyBulletScript bullet = enemyBullet.AddComponent<enemyBulletScript>();
		bullet.bulletSpeed = 4;
		bullet.explosion = explosion;
		bullet.aimingTime = 0.5f;
		bullet.destroyTime = 4;
		enemyBullet.AddComponent<screenOut>();
		GameObject missile = Make("missile", 0, 0, width: 0.4f, height: 0.4f, prefab: true);
		missileScript missileScript = missile.AddComponent<missileScript>();
		missileScript.bulletSpeed = 5;
		missileScript.explosion = explosion;
		missile.AddComponent<screenOut>();
		// The "option" tag is how the helper copies are found with FindGameObjectsWithTag.
		GameObject option = Make("option", 0, 0, "option", 0.6f, 0.6f, true);
		option.AddComponent<optionController>();
		GameObject enemy = Make("enemy", 0, 0, "enemy", 1, 1, true);
		enemy.AddComponent<enemyScript>().enemySpeed = 2;
		// A plain enemy takes 10 hit points and is worth 100 points, which is the score the shot
		// test expects.
		Damage(enemy, 10, 100, explosion);
		enemy.AddComponent<screenOut>();
		GameObject item = Make("item", 0, 0, "item", 0.6f, 0.6f, true);
		item.AddComponent<ItemController>().speed = 2;
		item.AddComponent<screenOut>();

		// The player is not a prefab, so it is in the scene from the start. Its tag is "Player"
		// with a capital P, unlike the lowercase tags of the prefabs.
		GameObject player = Make("player", -4, 0, "Player", 1, 0.5f);
		playerScript ship = player.AddComponent<playerScript>();
		ship.playerSpeed = 5;
		ship.bullet = Shot("bullet", 10, 10, false, 0.6f, explosion);
		ship.twin = Shot("twin", 10, 10, true, 0.6f, explosion);
		ship.laser = Shot("laser", 20, 20, false, 2, explosion);
		// The missile prefab's Rigidbody is added last. The player refers to the missile through
		// that component, like the three shots that Shot returns.
		ship.missile = missile.AddComponent<Rigidbody>();
		ship.option = option;
		ship.explosion = explosion;

		// GameController places the boss at x = 100 
		GameObject boss = Make("enemyBoss", 100, 5, "enemy", 3, 3);
		boss.AddComponent<Animation>();
		enemyController motion = boss.AddComponent<enemyController>();
		// Reads enemyBoss.txt from the program's base directory each time the level is built.
		// File.ReadAllText throws if the file is missing, so the load fails.
		motion.dataFile = new TextAsset { text = File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "enemyBoss.txt")) };
		motion.animNames = new string[] { "idle", "attack" };
		// Damage returns the component so that the boss flag can be set in the same statement. The
		// boss has 200 hit points and is worth 5000 points.
		Damage(boss, 200, 5000, explosion).boss = true;
		Weapons(boss, 2, 3, 12, enemyBullet, player);

		GameObject controller = Make("GameController", 0, 0);
		controller.AddComponent<AudioSource>();
		GameController game = controller.AddComponent<GameController>();
		game.timerText = Make("timer", 0, 0).AddComponent<GUIText>();
		game.messageText = Make("message", 0, 0).AddComponent<GUIText>();
		game.optionCursor = Make("optionCursor", 0, 0).AddComponent<GUITexture>();
		game.mainskin = new GUISkin();
		game.se01 = new AudioClip();

		Make("background", 0, 0).AddComponent<BG_Space_Control>();
		// missiles follow the ground on layer 9 
		Make("ground", 150, -4.5f, "BG", 400, 1).layer = 9;
		// Shooter i stands at x = 20 + 15i, that is 20, 35, 50 and 65, with y = -3.5. It fires
		// style i every 3 s once the target is within 8 units.
		for (int i = 0; i < 4; i++) Weapons(Make("shooter" + i, 20 + 15 * i, -3.5f), i, 3, 8, enemyBullet, player);
		// Spawners stand at x = 12, 24, …, 84 and alternate between y = 2 for even i and y = -1
		// for odd i.
		for (int i = 0; i < 7; i++) Spawn("enemySpawn" + i, 12 + 12 * i, i % 2 == 0 ? 2 : -1, enemy, 3);
		// Item spawners stand at x = 18, 42 and 66 and release an item every 5 s.
		for (int i = 0; i < 3; i++) Spawn("itemSpawn" + i, 18 + 24 * i, 0, item, 5);
		GameObject sound = Make("soundController", 0, 0);
		// The sound controller's only source is the AudioSource on its own object.
		sound.AddComponent<soundController>().audio = new AudioSource[] { sound.AddComponent<AudioSource>() };
	}

	/// <summary>
	/// Builds a shot prefab whose box is length long and 0.2 high, and returns its Rigidbody. For
	/// example, the laser is 2 long, flies at 20 and deals 20.
	/// </summary>
	static Rigidbody Shot(string name, int speed, int damage, bool twin, float length, Transform explosion) {
		GameObject g = Make(name, 0, 0, width: length, height: 0.2f, prefab: true);
		bulletScript shot = g.AddComponent<bulletScript>();
		shot.bulletSpeed = speed;
		shot.damage = damage;
		shot.doubleFlag = twin;
		shot.explosion = explosion;
		g.AddComponent<screenOut>();
		return g.AddComponent<Rigidbody>();
	}

	static enemyDamege Damage(GameObject g, int hitPoint, int score, Transform explosion) {
		enemyDamege damage = g.AddComponent<enemyDamege>();
		damage.hitPoint = hitPoint;
		damage.destroyScore = score;
		damage.explosionPrefab = explosion.gameObject;
		return damage;
	}

	static void Weapons(GameObject g, int style, int delay, float distance, GameObject bullet, GameObject player) {
		enemyWeapons weapons = g.AddComponent<enemyWeapons>();
		weapons.bulletStyle = style;
		weapons.fireDelay = delay;
		weapons.attackDistance = distance;
		weapons.bulletPrefab = bullet;
		weapons.target = player.transform;
	}

	static void Spawn(string name, float x, float y, GameObject prefab, float delay) {
		enemySpawn spawn = Make(name, x, y).AddComponent<enemySpawn>();
		spawn.enemyPrefab = prefab;
		spawn.spawnDelay = delay;
	}
}
