/*
 * Spawns enemies at random intervals while the game scrolls, and places coins at round start.
 * Update adds frame time to a clock. Once the clock passes destinationTime, with the camera below
 * y 90 and backgroundShouldMove true, SpawnEnemies runs. It copies the current ranges from
 * GameManagerScript, picks the level's enemy prefab and a side, and sets the next spawn time.
 * SpawnCoins, called by ActivateGame, clears every Coin-tagged object and scatters totalCoins new
 * ones.
 */
using UnityEngine;

public class SpawnerScript : MonoBehaviour {
	
	GameManagerScript gameManagerScript;
	LevelManagerScript levelManagerScript;
	
	public GameObject birdToSpawn;
	public GameObject coinToSpawn;
	
	public int totalCoins;
	
	public float spawnIntervalMin;
	public float spawnIntervalMax;
	
	public float birdSpeedMin;
	public float birdSpeedMax;
	
	public float internalClock;
	public float destinationTime;
	
	public bool canSpawn = true;
	
	// Use this for initialization
	void Start () {
		
		gameManagerScript = GameObject.Find("GameManager").GetComponent<GameManagerScript>();
		levelManagerScript = GameObject.Find("GameManager").GetComponent<LevelManagerScript>();
		
	}
	
	// Update is called once per frame
	void Update () {
	
		internalClock += Time.deltaTime;

		if(internalClock > destinationTime) {
		
			canSpawn = true;
			
		}
	
		if((Camera.main.transform.position.y < 90) && canSpawn && gameManagerScript.backgroundShouldMove == true) {
		
			SpawnEnemies();
			
		}
	
	}
	
	void SpawnEnemies() {
	
		// The integer Range excludes its maximum, so lane is 1 or 2 and height is 5 to 25.
		int lane = Random.Range(1, 3);
		
		int height = Random.Range(5, 26);
		
		Vector3 spawnPosition = transform.position;
		
		spawnIntervalMin = gameManagerScript.spawnIntervalMin;
		spawnIntervalMax = gameManagerScript.spawnIntervalMax;
		
		birdSpeedMin = gameManagerScript.birdSpeedMin;
		birdSpeedMax = gameManagerScript.birdSpeedMax;
		
		// A level outside 1–4 keeps the prefab used before.
		if(levelManagerScript.chosenLevel == 1) {
		
			birdToSpawn = levelManagerScript.enemy1;
			
		}
		
		else if(levelManagerScript.chosenLevel == 2) {
		
			birdToSpawn = levelManagerScript.enemy2;
			
		}
		
		else if(levelManagerScript.chosenLevel == 3) {
		
			birdToSpawn = levelManagerScript.enemy3;
			
		}
		
		else if(levelManagerScript.chosenLevel == 4) {
		
			birdToSpawn = levelManagerScript.enemy4;
			
		}
		
		// Lane 1 spawns 10 units right and gets direction 1, flying left; lane 2 spawns 10 units
		// left and flies right. This matches BirdMove's numbering.
		if(lane == 1) {
		
			spawnPosition.x = transform.position.x + 10;
			
		}
		
		if(lane == 2) {
		
			spawnPosition.x = transform.position.x - 10;
			
		}
		
		spawnPosition.y = transform.position.y + height;
		
		GameObject spawnedBird = Instantiate(birdToSpawn, spawnPosition, transform.rotation) as GameObject;
		
		spawnedBird.GetComponent<BirdMove>().direction = lane;
		
		spawnedBird.GetComponent<BirdMove>().speed = Random.Range(birdSpeedMin, birdSpeedMax);
		
		// Example: Easy's 1.5–2.5 range sets the next spawn 1.5 to 2.5 s after this one.
		destinationTime = internalClock + Random.Range(spawnIntervalMin, spawnIntervalMax);
				
		canSpawn = false;
		
	}
	
	public void SpawnCoins() {
	
		GameObject[] getCoins = GameObject.FindGameObjectsWithTag("Coin");
	
		foreach(GameObject coin in getCoins) {
		
			// Destroy takes effect at the end of the frame, after the new coins are placed.
			Destroy(coin);
			
		}
	
		// Runs totalCoins times; zero or a negative count places none.
		for(int coinsPlaced = 1; coinsPlaced <= totalCoins; coinsPlaced++) {
		
			Vector3 coinPosition;
			
			// The integer overload excludes its maximum: x is a whole number from -4 to 4, y from
			// 0 to 105, and z is -1.
			coinPosition.x = Random.Range (-4, 5);
		
			coinPosition.y = Random.Range (0, 106);
		
			coinPosition.z = -1;
			
			Instantiate(coinToSpawn, coinPosition, transform.rotation);
			
			print("spawned coin");
	
		}
	
	}
	
}
