/*
 * Handles what the player touches and keeps the player on screen. Update holds the player no lower
 * than 7 units below the camera and runs a short timer that shows the hurt face until it ends.
 * OnTriggerEnter collects coins and applies the difficulty penalty on enemy hits while the
 * background scrolls. On reaching TopBG, it saves the matching Easy, Medium or Hard key when the
 * score is 10 or more, then calls LevelFinished.
 */
using UnityEngine;

public class PlayerCollision : MonoBehaviour {
	
	private GameManagerScript gameManagerScript;
	private LevelManagerScript levelManagerScript;
	
	public Sprite coinedEnemy1;
	public Sprite coinedEnemy2;
	public Sprite coinedEnemy3;
	public Sprite coinedEnemy4;
	
	private Sprite coinedEnemy;
	
	public GameObject face;
	
	public Sprite normalFace;
	public Sprite hurtFace;
	
	/// <summary>
	/// Seconds gathered since start; destinationTime is compared with it to end the hurt face.
	/// </summary>
	public float internalClock;
	public float destinationTime;

	/// <summary>
	/// Read here only to choose the face sprite.
	/// </summary>
	public bool canBeHurt = true;
	
	// Use this for initialization
	void Start () {
		
		gameManagerScript = GameObject.Find("GameManager").GetComponent<GameManagerScript>();
		levelManagerScript = GameObject.Find("GameManager").GetComponent<LevelManagerScript>();
	
	}
	
	// Update is called once per frame
	void Update () {
	
		Vector3 playerPosition;
	
		// Example: with the camera at y 20, the player cannot go below 13.
		if(transform.position.y < Camera.main.transform.position.y - 7){
		
			playerPosition = transform.position;
		
			playerPosition.y = Camera.main.transform.position.y - 7;
			
			transform.position = playerPosition;
		
		}
		
		internalClock += Time.deltaTime;
		
		if(internalClock > destinationTime) {
		
			canBeHurt = true;
			
		}
		
		if(canBeHurt == true){
		
			face.GetComponent<SpriteRenderer>().sprite = normalFace;
			
		}
		
		else {
		
			face.GetComponent<SpriteRenderer>().sprite = hurtFace;
			
		}
		
	}
	
	void OnTriggerEnter (Collider col) {
		
			print(col.gameObject.tag);
		
			// Only one of the three tag branches can match, since an object has a single tag.
			if(col.gameObject.tag == "Coin") {
		
				gameManagerScript.score += 1;
				
				if(gameManagerScript.sound == true) {
		
					col.GetComponent<AudioSource>().Play();
				
				}
				
				// The coin is hidden and its collider turned off rather than destroyed, so its
				// AudioSource can still play; SpawnCoins destroys it at the next round start.
				col.GetComponent<SpriteRenderer>().enabled = false;
				col.GetComponent<BoxCollider>().enabled = false;
			
			}
		
			// Hits count only while the background scrolls, so after LevelFinished or GameOver
			// further contact is ignored.
			if(col.gameObject.tag == "Bird" && gameManagerScript.backgroundShouldMove == true) {
			
				// A level outside 1–4 leaves coinedEnemy as it was.
				if(levelManagerScript.chosenLevel == 1){
				
					coinedEnemy = coinedEnemy1;
					
				}
				
				else if(levelManagerScript.chosenLevel == 2){
				
					coinedEnemy = coinedEnemy2;
					
				}
				
				else if(levelManagerScript.chosenLevel == 3){
				
					coinedEnemy = coinedEnemy3;
					
				}
				
				else if(levelManagerScript.chosenLevel == 4){
				
					coinedEnemy = coinedEnemy4;
					
				}
			
				col.GetComponent<SpriteRenderer>().sprite = coinedEnemy;
				
				// The hurt face shows for 0.5 s from now.
				destinationTime = internalClock + 0.5f;
				
				canBeHurt = false;
				
				// Easy takes one coin and stops at 0, so 3→2 and 0→0. Medium drops any score to 0,
				// and a hit at 0 ends the game. Hard ends the game on any hit. Any other
				// difficulty applies no penalty.
				if(gameManagerScript.difficulty == "Easy") {
					
					if(gameManagerScript.score > 0) {
	
						gameManagerScript.score -= 1;
						
					}
					
				}
				
				else if(gameManagerScript.difficulty == "Medium") {
				
					if(gameManagerScript.score > 0) {
	
						gameManagerScript.score = 0;
						
					}
					
					else {
					
						gameManagerScript.GameOver();
						
					}
					
				}
				
				else if(gameManagerScript.difficulty == "Hard") {
				
					gameManagerScript.GameOver();
					
				}
				
				if(gameManagerScript.sound == true) {
		
					col.GetComponent<AudioSource>().Play();
				
				}
				
			}
		
			if(col.gameObject.tag == "TopBG") {
			
				// Greater than 9 means ten or more coins, so a score of 10 saves the key and 9
				// does not. LevelFinished is called either way.
				if(gameManagerScript.score > 9) {
			
					if(gameManagerScript.difficulty == "Easy") {
			
						if(levelManagerScript.chosenLevel == 1) {
						
							PlayerPrefs.SetInt("Easy1", 1);
			
						}
			
						else if(levelManagerScript.chosenLevel == 2) {
						
							PlayerPrefs.SetInt("Easy2", 1);
			
						}
			
						else if(levelManagerScript.chosenLevel == 3) {
						
							PlayerPrefs.SetInt("Easy3", 1);
			
						}
			
						else if(levelManagerScript.chosenLevel == 4) {
						
							PlayerPrefs.SetInt("Easy4", 1);
			
						}
						
					}
					
					if(gameManagerScript.difficulty == "Medium") {
			
						if(levelManagerScript.chosenLevel == 1) {
						
							PlayerPrefs.SetInt("Medium1", 1);
			
						}
			
						else if(levelManagerScript.chosenLevel == 2) {
							
							PlayerPrefs.SetInt("Medium2", 1);
			
						}
			
						else if(levelManagerScript.chosenLevel == 3) {
						
							PlayerPrefs.SetInt("Medium3", 1);
			
						}
			
						else if(levelManagerScript.chosenLevel == 4) {
						
							PlayerPrefs.SetInt("Medium4", 1);
			
						}
						
					}
					
					if(gameManagerScript.difficulty == "Hard") {
			
						if(levelManagerScript.chosenLevel == 1) {
						
							PlayerPrefs.SetInt("Hard1", 1);
			
						}
			
						else if(levelManagerScript.chosenLevel == 2) {
						
							PlayerPrefs.SetInt("Hard2", 1);
			
						}
			
						else if(levelManagerScript.chosenLevel == 3) {
						
							PlayerPrefs.SetInt("Hard3", 1);
			
						}
			
						else if(levelManagerScript.chosenLevel == 4) {
						
							PlayerPrefs.SetInt("Hard4", 1);
			
						}
						
					}
					
				}
			
				gameManagerScript.LevelFinished();
			
			}
	
	}
}
