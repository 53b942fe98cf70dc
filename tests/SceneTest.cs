using UnityEngine;

// Each test starts on the host's scene, locked, after its first frame, with a fixed seed.
public class SceneTest {

	protected GameManagerScript game;
	protected LevelManagerScript level;
	protected GameObject player;
	protected AudioSource music;

	public SceneTest () {
	
		Load();
		
	}

	// Lays out the scene afresh and runs its first frame.
	protected void Load () {
	
		// The seed is set before the scene so that spawn times and speeds repeat from test to
		// test.
		Random.InitState(1);
		GameScene.Load();
		Engine.Frame();
		game = Find<GameManagerScript>("GameManager");
		level = Find<LevelManagerScript>("GameManager");
		player = GameObject.Find("Player");
		music = Camera.main.GetComponent<AudioSource>();
		
	}

	protected static T Find<T> (string name) where T : Component {
	
		return GameObject.Find(name).GetComponent<T>();
		
	}

	protected static void Run (int frames) {
	
		for(int i = 0; i < frames; i++) Engine.Frame();
		
	}

	// Puts the player on the object and runs a frame, so that they touch.
	protected void Touch (GameObject other) {
	
		// Triggers fire only when an overlap begins; an object that is already touched needs the
		// player moved off first.
		player.transform.position = other.transform.position;
		Engine.Frame();
		
	}
}
