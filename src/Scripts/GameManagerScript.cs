/*
 * Runs a round of play. ActivateGame applies the difficulty, resets score, camera and player,
 * spawns coins and starts the level art and audio. FixedUpdate then scrolls the camera and player
 * upward together while backgroundShouldMove is true. LevelFinished and GameOver stop the scroll
 * and play a one-shot melody on the camera AudioSource, which also carries the menu and level
 * music. While nothing scrolls, FixedUpdate shows either the unlock buttons or the options and
 * next-level buttons, depending on fullGameUnlocked, which CheckCode sets and saves.
 */
using UnityEngine;

using UnityEngine.UI;

public class GameManagerScript : MonoBehaviour {

	public int fullGameUnlocked;

	/// <summary>
	/// Compared with the code field text exactly, case included, in CheckCode.
	/// </summary>
	public string unlockCode = "Kids2015";
	
	/// <summary>
	/// Units added to the camera and player y on each physics step while scrolling.
	/// </summary>
	public float scrollSpeed;

	private GameObject player;
	
	public bool backgroundShouldMove;
	
	public bool playerShouldMove;
	
	/// <summary>
	/// Lets LevelFinished show the win screen and melody only once per run; ActivateGame sets it
	/// back to true.
	/// </summary>
	public bool canFinish = true;
	
	public int score;
	
	public int highScore;
	
	public string difficulty;
	
	public bool sound = true;
	public bool music = true;
	
	/// <summary>
	/// Cached positions are edited and written back so that only y changes.
	/// </summary>
	Vector3 finalBackgroundPosition;
	Vector3 finalPlayerPosition;
	
	public GameObject winUI;
	public GameObject loseUI;
	
	public GameObject lockedUI;
	
	public GameObject mainMenuUI;
	public GameObject optionsMM;
	public GameObject unlockMM;
	
	public GameObject nextLC;
	public GameObject unlockLC;
	
	public AudioClip menuMusic;
	
	public AudioClip winMelody;
	public AudioClip loseMelody;
	
	public Sprite musicON;
	public Sprite musicOFF;
	
	public Sprite soundON;
	public Sprite soundOFF;
	
	public float spawnIntervalMin;
	public float spawnIntervalMax;
	
	public float birdSpeedMin;
	public float birdSpeedMax;

	// Use this for initialization
	void Start () {
	
		player = GameObject.Find("Player");
	
		finalPlayerPosition = player.transform.position;
		
		finalBackgroundPosition = Camera.main.transform.position;
		
		fullGameUnlocked = GetComponent<AchievementsManagerScript>().fullGameUnlocked;
		
		// The saved key replaces the value copied from AchievementsManagerScript on the line
		// above.
		fullGameUnlocked = PlayerPrefs.GetInt("Unlocked");
	
	}
	
	void FixedUpdate () {
	
		if(backgroundShouldMove || playerShouldMove) {
		
			MoveBG();
		
			// Looked up by name on every step, so ScoreText must stay active.
			GameObject.Find("ScoreText").GetComponent<Text>().text = "" + score;
		
		}
		
		else {
		
			GameObject.Find("ScoreText").GetComponent<Text>().text = "";
		
			// 0 means locked, so the unlock buttons replace options on the main menu and next on
			// the level-complete screen.
			if(fullGameUnlocked == 0) {
			
				unlockMM.SetActive(true);
				optionsMM.SetActive(false);
				
				unlockLC.SetActive(true);
				nextLC.SetActive(false);
				
			}
			
			else {
			
				unlockMM.SetActive(false);
				optionsMM.SetActive(true);
				
				unlockLC.SetActive(false);
				nextLC.SetActive(true);
			
			}
			
		}
	
		// Volume is set again on every step, to 0.25 or 0, so any other volume set on the camera
		// AudioSource is overwritten.
		if(music == true) {
		
			Camera.main.GetComponent<AudioSource>().volume = 0.25f;
			
		}
		
		else {
		
			Camera.main.GetComponent<AudioSource>().volume = 0f;
			
		}
	
	}
	
	/// <summary>
	/// The camera stops advancing once its y reaches 100, and the player moves by the same amount
	/// so it keeps its place on screen. Example: with a scrollSpeed of 0.1 from y 0, it takes about
	/// 1000 steps.
	/// </summary>
	void MoveBG(){
	
		finalPlayerPosition = player.transform.position;
		
		finalBackgroundPosition = Camera.main.transform.position;
	
		if(backgroundShouldMove) {
		
			if(Camera.main.transform.position.y < 100){	
			
				finalBackgroundPosition.y += scrollSpeed;
				Camera.main.transform.position = finalBackgroundPosition;
			
				finalPlayerPosition.y += scrollSpeed;
				player.transform.position = finalPlayerPosition;
				
			}
			
		}
		
		// playerShouldMove is true only while the camera is below y -99 and the player below y 10;
		// otherwise each call clears it.
		if(Camera.main.transform.position.y < -99 && player.transform.position.y < 10){
				
			backgroundShouldMove = false;
			playerShouldMove = true;
		
		}
		
		else {
		
			playerShouldMove = false;
			
		}
	
	}
	
	public void ActivateGame(){
	
		// Must run before spawning, because SpawnerScript copies the spawn and speed ranges from
		// these fields.
		AdaptDifficulty();
	
		score = 0;
		
		backgroundShouldMove = true;
		
		// Only y is reset; camera x and z keep the values cached in Start or the last MoveBG.
		finalBackgroundPosition.y = 0;
			
		Camera.main.transform.position = finalBackgroundPosition;
		
		// Eight below camera y 0. PlayerCollision's floor of camera y - 7 lifts the player to -7
		// on its next Update.
		finalPlayerPosition.y = -8f;
		player.transform.position = finalPlayerPosition;
		
		GameObject.Find("Spawner").GetComponent<SpawnerScript>().SpawnCoins();
		
		if(sound == true) {
	
			GetComponent<AudioSource>().Play();
			
		}
		
		player.GetComponent<TapToMove>().endPoint = player.GetComponent<TapToMove>().originalPosition;
		
		// UpdateBG assigns the chosen level's clips and starts both the GameManager and camera
		// sources.
		GetComponent<LevelManagerScript>().UpdateBG();
		
		canFinish = true;

	}
	
	/// <summary>
	/// PlayerCollision calls this when the player touches TopBG.
	/// </summary>
	public void LevelFinished(){
	
		if(canFinish == true) {
	
			winUI.SetActive(true);
			
			// CoinsText has to be active once winUI is shown, since Find only sees active objects.
			GameObject.Find("CoinsText").GetComponent<Text>().text = "Coins : " + score;
			
			backgroundShouldMove = false;
			
			Camera.main.GetComponent<AudioSource>().Stop();
			Camera.main.GetComponent<AudioSource>().clip = winMelody;
			Camera.main.GetComponent<AudioSource>().loop = false;
			
			if(sound == true) {
	
				Camera.main.GetComponent<AudioSource>().Play();
				
			}
			
			GameObject.Find("GameManager").GetComponent<AudioSource>().Stop();
			
			canFinish = false;
			
		}
	
	}
	
	/// <summary>
	/// There is no canFinish check here. The saved value is highScore, not the current score.
	/// </summary>
	public void GameOver(){
	
		if(score > highScore) {
		
			highScore = score;
			
		}
		
		PlayerPrefs.SetInt("Score", highScore);
	
		loseUI.SetActive(true);
		
		backgroundShouldMove = false;
		
		Camera.main.GetComponent<AudioSource>().Stop();
			Camera.main.GetComponent<AudioSource>().clip = loseMelody;
			Camera.main.GetComponent<AudioSource>().loop = false;
		
		if(sound == true) {
	
			Camera.main.GetComponent<AudioSource>().Play();
			
		}
		
		GameObject.Find("GameManager").GetComponent<AudioSource>().Stop();
		
	}
	
	public void MainMenu(){
	
		Camera.main.GetComponent<AudioSource>().Stop();
		Camera.main.GetComponent<AudioSource>().clip = menuMusic;
		Camera.main.GetComponent<AudioSource>().loop = true;
		Camera.main.GetComponent<AudioSource>().Play();
		
		winUI.SetActive(false);
		mainMenuUI.SetActive(true);
		
	}
	
	public void Easy () {
	
		difficulty = "Easy";
		
	}
	
	public void Medium() {
	
		difficulty = "Medium";
		
	}
	
	public void Hard() {
	
		difficulty = "Hard";
		
	}
	
	/// <summary>
	/// Changes the icon to show the state after the toggle, then flips the flag. sound controls
	/// effect playback; music is controlled through volume in FixedUpdate.
	/// </summary>
	public void Sound() {
	
		if(sound == true) {
		
			GameObject.Find("Sound").GetComponent<Image>().sprite = soundOFF;
			
		}
		
		else {
		
			GameObject.Find("Sound").GetComponent<Image>().sprite = soundON;
			
		}
		
		sound = !sound;
	
	}
	
	public void Music() {
	
		if(music == true) {
		
			GameObject.Find("Music").GetComponent<Image>().sprite = musicOFF;
			
		}
		
		else {
		
			GameObject.Find("Music").GetComponent<Image>().sprite = musicON;
			
		}
		
		music = !music;
	
	}
	
	public void OpenWebsite(){
	
		Application.OpenURL("http://www.game-studio.example/");

	}
	
	public void Subscribe() {

		Application.OpenURL("http://www.game-studio.example/free-resources/");

	}
	
	/// <summary>
	/// On a match, it saves "Unlocked" as 1, which Start and AchievementsManagerScript read later;
	/// on a mismatch, nothing changes.
	/// </summary>
	public void CheckCode(){
	
		if(GameObject.Find("CodeFieldText").GetComponent<Text>().text == unlockCode) {
		
			fullGameUnlocked = 1;
			
			lockedUI.SetActive(false);
			
			MainMenu();
			
			PlayerPrefs.SetInt("Unlocked", 1);
			
		}
	
	}
	
	/// <summary>
	/// If difficulty is none of the three strings, the previous values stay. Example: Easy spaces
	/// spawns 1.5–2.5 s apart with bird speed 0.01–0.1, while Hard uses 0.5–1.5 s and 0.05–0.15.
	/// </summary>
	public void AdaptDifficulty(){
	
		if(difficulty == "Easy") {
		
			spawnIntervalMin = 1.5f;
			spawnIntervalMax = 2.5f;
			
			birdSpeedMin = 0.01f;
			birdSpeedMax = 0.1f;
			
			GameObject.Find("Player").GetComponent<TapToMove>().speed = 8;
			
		}
		
		if(difficulty == "Medium") {
		
			spawnIntervalMin = 1.25f;
			spawnIntervalMax = 2f;
			
			birdSpeedMin = 0.05f;
			birdSpeedMax = 0.1f;
			
			GameObject.Find("Player").GetComponent<TapToMove>().speed = 7;
			
		}
		
		if(difficulty == "Hard") {
		
			spawnIntervalMin = 0.5f;
			spawnIntervalMax = 1.5f;
			
			birdSpeedMin = 0.05f;
			birdSpeedMax = 0.15f;
			
			GameObject.Find("Player").GetComponent<TapToMove>().speed = 6;
			
		}
	
	}
}
