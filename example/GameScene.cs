// The host's scene: it lays out on the stand-in what the scripts look up, with the values that Unity's inspector would hold.
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class GameScene {

	/// <summary>
	/// Each name must match a public GameObject field of GameManagerScript, because Load sets the
	/// field by reflection and Program.Status reads it back the same way; a name with no such field
	/// makes GetField return null and SetValue throw.
	/// </summary>
	public static readonly string[] panels = { "winUI", "loseUI", "lockedUI", "mainMenuUI", "optionsMM", "unlockMM", "nextLC", "unlockLC" };

	// The achievement icons, named as their PlayerPrefs keys.
	public static readonly string[] icons = { "Easy1", "Easy2", "Easy3", "Easy4", "Medium1", "Medium2", "Medium3", "Medium4", "Hard1", "Hard2", "Hard3", "Hard4", "Credits1", "Credits2" };

	/// <summary>
	/// Starts by clearing the scene and the saved values, so each call, as the tests make for every
	/// case, builds from nothing. No frame runs here, so every script's Start waits for the
	/// caller's first Engine.Frame, by which all fields below are set.
	/// </summary>
	public static void Load () {
	
		Engine.Clear();
		PlayerPrefs.DeleteAll();
		
		GameObject camera = Make("Main Camera");
		camera.tag = "MainCamera";
		camera.transform.position = new Vector3(0, 0, -10);
		camera.AddComponent<Camera>();
		
		GameObject manager = Make("GameManager");
		// Fill runs right after AddComponent, so menuMusic, soundON and musicON already hold
		// placeholders when lines below read them.
		GameManagerScript game = Fill(manager.AddComponent<GameManagerScript>());
		LevelManagerScript level = Fill(manager.AddComponent<LevelManagerScript>());
		Fill(manager.AddComponent<AchievementsManagerScript>());
		manager.AddComponent<AudioSource>();
		game.difficulty = "Easy";
		game.scrollSpeed = 0.1f;
		
		AudioSource music = camera.AddComponent<AudioSource>();
		music.clip = game.menuMusic;
		music.loop = true;
		music.Play();
		
		foreach(string panel in panels) {
		
			GameObject shown = Make(panel);
			// winUI and loseUI start hidden, and the six other panels start shown.
			shown.SetActive(panel != "winUI" && panel != "loseUI");
			typeof(GameManagerScript).GetField(panel).SetValue(game, shown);
			
		}
		
		GameObject player = Make("Player", 0, -8);
		player.AddComponent<TapToMove>().speed = 8;
		PlayerCollision collision = Fill(player.AddComponent<PlayerCollision>());
		player.AddComponent<BoxCollider>();
		collision.face = Art("Face", 0, -8);
		collision.face.transform.parent = player.transform;
		
		// A prefab stays out of the scene, so this coin is never found or updated itself;
		// Instantiate gives each copy its own copies of these components.
		GameObject coin = Engine.Prefab("Coin");
		coin.tag = "Coin";
		coin.AddComponent<SpriteRenderer>().sprite = new Sprite("coin");
		coin.AddComponent<BoxCollider>();
		coin.AddComponent<AudioSource>().clip = new AudioClip("coinSound");
		
		GameObject spawner = Make("Spawner");
		// As a child of the camera, the spawner keeps its offset and rises with the camera as the
		// level scrolls.
		spawner.transform.parent = camera.transform;
		SpawnerScript spawn = spawner.AddComponent<SpawnerScript>();
		spawn.coinToSpawn = coin;
		spawn.totalCoins = 20;
		
		// Four bird prefabs, one per enemy type, all kept out of the scene like the coin.
		level.enemy1 = Bird(1);
		level.enemy2 = Bird(2);
		level.enemy3 = Bird(3);
		level.enemy4 = Bird(4);
		
		DifficultyScript difficulty = Make("Difficulty").AddComponent<DifficultyScript>();
		difficulty.easyButton = Make("EasyButton");
		difficulty.mediumButton = Make("MediumButton");
		difficulty.hardButton = Make("HardButton");
		
		foreach(GameObject button in new[] { difficulty.easyButton, difficulty.mediumButton, difficulty.hardButton }) {
		
			button.AddComponent<Button>();
			
		}
		
		foreach(string text in new[] { "ScoreText", "CoinsText", "CodeFieldText" }) {
		
			Make(text).AddComponent<Text>();
			
		}
		
		Make("Sound").AddComponent<Image>().sprite = game.soundON;
		Make("Music").AddComponent<Image>().sprite = game.musicON;
		
		foreach(string icon in icons) {
		
			Make(icon).AddComponent<Image>().sprite = new Sprite("lockedIcon");
			
		}
		
		// TopBG spans the top of the level: the camera stops near y 100, and the screen's top is then near 110.
		level.topBG = Art("TopBG", 0, 108);
		level.topBG.tag = "TopBG";
		// With the player's unit box, the boxes overlap in y when the centres are less than (4 +
		// 1) / 2 = 2.5 apart, and in x when they are less than (12 + 1) / 2 = 6.5 apart.
		level.topBG.AddComponent<BoxCollider>().size = new Vector3(12, 4, 1);
		level.botBG = Art("BotBG", 0, -8);
		// Six backgrounds, mainBG1 to mainBG6, are placed 20 apart: i 0 gives y 10 and i 5 gives y
		// 110.
		level.mainBG = Enumerable.Range(0, 6).Select(i => Art("mainBG" + (i + 1), 0, 20 * i + 10)).ToArray();
		
	}

	/// <summary>
	/// The GameObject constructor adds the object to the scene, so it is live at once, at z 0.
	/// </summary>
	static GameObject Make (string name, float x = 0, float y = 0) {
	
		GameObject made = new GameObject(name);
		made.transform.position = new Vector3(x, y, 0);
		
		return made;
		
	}

	/// <summary>
	/// The renderer's sprite is left null, and the tests expect level code to set it.
	/// </summary>
	static GameObject Art (string name, float x, float y) {
	
		GameObject art = Make(name, x, y);
		art.AddComponent<SpriteRenderer>();
		
		return art;
		
	}

	/// <summary>
	/// A type of 3, for example, gives prefab "Bird3" with sprite "enemy3".
	/// </summary>
	static GameObject Bird (int type) {
	
		GameObject bird = Engine.Prefab("Bird" + type);
		bird.tag = "Bird";
		bird.AddComponent<BirdMove>();
		bird.AddComponent<Animator>();
		bird.AddComponent<SpriteRenderer>().sprite = new Sprite("enemy" + type);
		bird.AddComponent<BoxCollider>();
		bird.AddComponent<AudioSource>().clip = new AudioClip("hitSound");
		
		return bird;
		
	}

	// Every Sprite and AudioClip field gets a blank placeholder named after it.
	static T Fill<T> (T script) where T : MonoBehaviour {
	
		// GetFields with no flags returns only public fields, so private ones stay null.
		foreach(FieldInfo field in typeof(T).GetFields()) {
		
			// Each placeholder takes the field's own name, so the soundON field gets a Sprite
			// named "soundON", and the tests compare these names.
			if(field.FieldType == typeof(Sprite)) field.SetValue(script, new Sprite(field.Name));
			if(field.FieldType == typeof(AudioClip)) field.SetValue(script, new AudioClip(field.Name));
			
		}
		
		return script;
		
	}
}
