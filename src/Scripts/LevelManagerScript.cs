/*
 * Holds the chosen level, 1 to 4, and applies its art and audio. UpdateBG puts that level's
 * sprites on the top, bottom and six main background renderers. It gives the level clip to the
 * GameManager AudioSource and the music clip to the camera AudioSource, then starts both with the
 * music looping. Level1–4 and NextLevel only change chosenLevel, which takes effect on the next
 * UpdateBG call. Other scripts read chosenLevel to pick enemy prefabs, animator state and hit
 * sprites.
 */
using UnityEngine;

public class LevelManagerScript : MonoBehaviour {

	public GameObject topBG;
	public GameObject botBG;
	/// <summary>
	/// Must hold at least six entries; UpdateBG writes indices 0 to 5 and ignores any beyond.
	/// </summary>
	public GameObject[] mainBG;
	
	public Sprite topBG1;
	public Sprite botBG1;
	public Sprite mainBG1;
	
	public Sprite topBG2;
	public Sprite botBG2;
	public Sprite mainBG2;
	
	public Sprite topBG3;
	public Sprite botBG3;
	public Sprite mainBG3;
	
	public Sprite topBG4;
	public Sprite botBG4;
	public Sprite mainBG4;
	
	public GameObject enemy1;
	public GameObject enemy2;
	public GameObject enemy3;
	public GameObject enemy4;

	/// <summary>
	/// For a value outside 1–4, UpdateBG changes no sprites or clips but still restarts the clips
	/// already set.
	/// </summary>
	public int chosenLevel = 1;
	
	public AudioClip BGlevel1;
	public AudioClip BGlevel2;
	public AudioClip BGlevel3;
	public AudioClip BGlevel4;
	
	public AudioClip musicLevel1;
	public AudioClip musicLevel2;
	public AudioClip musicLevel3;
	public AudioClip musicLevel4;

	// Use this for initialization
	void Start () {
	
	
	
	}
	
	// Update is called once per frame
	void Update () {
	
		
	
	}
	
	public void UpdateBG(){
	
		if(chosenLevel == 1) {
		
			topBG.GetComponent<SpriteRenderer>().sprite = topBG1;
			botBG.GetComponent<SpriteRenderer>().sprite = botBG1;
			
			// The source on this same object, which GameManagerScript stops when a run ends.
			GetComponent<AudioSource>().clip = BGlevel1;
			Camera.main.GetComponent<AudioSource>().clip = musicLevel1;
			
			for(int i = 0; i < 6; i++) {
			
				mainBG[i].GetComponent<SpriteRenderer>().sprite = mainBG1;
				
			}
			
		}
		
		if(chosenLevel == 2) {
		
			topBG.GetComponent<SpriteRenderer>().sprite = topBG2;
			botBG.GetComponent<SpriteRenderer>().sprite = botBG2;
			
			GetComponent<AudioSource>().clip = BGlevel2;
			Camera.main.GetComponent<AudioSource>().clip = musicLevel2;
			
			for(int i = 0; i < 6; i++) {
			
				mainBG[i].GetComponent<SpriteRenderer>().sprite = mainBG2;
				
			}
			
		}
		
		if(chosenLevel == 3) {
		
			topBG.GetComponent<SpriteRenderer>().sprite = topBG3;
			botBG.GetComponent<SpriteRenderer>().sprite = botBG3;
			
			GetComponent<AudioSource>().clip = BGlevel3;
			Camera.main.GetComponent<AudioSource>().clip = musicLevel3;
			
			for(int i = 0; i < 6; i++) {
			
				mainBG[i].GetComponent<SpriteRenderer>().sprite = mainBG3;
				
			}
			
		}
		
		if(chosenLevel == 4) {
		
			topBG.GetComponent<SpriteRenderer>().sprite = topBG4;
			botBG.GetComponent<SpriteRenderer>().sprite = botBG4;
			
			GetComponent<AudioSource>().clip = BGlevel4;
			Camera.main.GetComponent<AudioSource>().clip = musicLevel4;
			
			for(int i = 0; i < 6; i++) {
			
				mainBG[i].GetComponent<SpriteRenderer>().sprite = mainBG4;
				
			}
			
		}
		
		// Runs for every level after the branches and starts each clip again from its beginning.
		GetComponent<AudioSource>().Play();
			
		Camera.main.GetComponent<AudioSource>().loop = true;
			
		Camera.main.GetComponent<AudioSource>().Play();
	
	}
	
	public void Level1(){
	
		chosenLevel = 1;
		
	}
	
	public void Level2(){
	
		chosenLevel = 2;
		
	}
	
	public void Level3(){
	
		chosenLevel = 3;
		
	}
	
	public void Level4(){
	
		chosenLevel = 4;
		
	}
	
	/// <summary>
	/// Wraps around: 1→2→3→4→1.
	/// </summary>
	public void NextLevel(){
	
		if(chosenLevel < 4){
		
			chosenLevel += 1;
			
		}
		
		else {
		
			chosenLevel = 1;
			
		}
	
	}
}
