/*
 * Tracks saved achievement flags and marks earned ones in the UI by changing their sprites.
 * UpdateUnlocks reads each key from PlayerPrefs into a field, then, for each flag equal to 1,
 * finds the scene object with the same name and gives its Image the unlockedSprite. UnlockCredits1
 * and UnlockCredits2 only write their keys, so the change shows on the next UpdateUnlocks call.
 * PlayerCollision writes the Easy, Medium and Hard keys when a run ends with enough coins.
 */
using UnityEngine;
using UnityEngine.UI;

public class AchievementsManagerScript : MonoBehaviour {

	/// <summary>
	/// Assigned to each achievement image whose flag is set; other images are left as they are, so
	/// they must already carry the locked art.
	/// </summary>
	public Sprite unlockedSprite;
	
	/// <summary>
	/// Copy of the "Unlocked" key: 0 means locked, and GetInt returns 0 for a key that was never
	/// written.
	/// </summary>
	public int fullGameUnlocked;
	
	/// <summary>
	/// Each field holds one saved flag, 1 once earned and 0 before, and only UpdateUnlocks
	/// refreshes it.
	/// </summary>
	public int easy1;
	public int easy2;
	public int easy3;
	public int easy4;
	
	public int medium1;
	public int medium2;
	public int medium3;
	public int medium4;
	
	public int hard1;
	public int hard2;
	public int hard3;
	public int hard4;
	
	public int credits1;
	public int credits2;

	// Use this for initialization
	void Start () {
	
		fullGameUnlocked = PlayerPrefs.GetInt("Unlocked");	
	
	}
	
	// Update is called once per frame
	void Update () {
		
	}
	
	/// <summary>
	/// The achievement images must be active when this runs, because GameObject.Find returns only
	/// active objects and GetComponent on a null result throws.
	/// </summary>
	public void UpdateUnlocks(){
	
		fullGameUnlocked = PlayerPrefs.GetInt("Unlocked");
		
		easy1 = PlayerPrefs.GetInt("Easy1");
		easy2 = PlayerPrefs.GetInt("Easy2");
		easy3 = PlayerPrefs.GetInt("Easy3");
		easy4 = PlayerPrefs.GetInt("Easy4");
	
		medium1 = PlayerPrefs.GetInt("Medium1");
		medium2 = PlayerPrefs.GetInt("Medium2");
		medium3 = PlayerPrefs.GetInt("Medium3");
		medium4 = PlayerPrefs.GetInt("Medium4");
	
		hard1 = PlayerPrefs.GetInt("Hard1");
		hard2 = PlayerPrefs.GetInt("Hard2");
		hard3 = PlayerPrefs.GetInt("Hard3");
		hard4 = PlayerPrefs.GetInt("Hard4");
		
		credits1 = PlayerPrefs.GetInt("Credits1");
		credits2 = PlayerPrefs.GetInt("Credits2");
		
		// Only the exact value 1 counts as earned. Sprites are never set back here, so an image
		// that was marked earned keeps the unlocked sprite for the rest of the scene.
		if(easy1 == 1) {
		
			GameObject.Find("Easy1").GetComponent<Image>().sprite = unlockedSprite;
			
		}
		
		if(easy2 == 1) {
		
			GameObject.Find("Easy2").GetComponent<Image>().sprite = unlockedSprite;
			
		}
		
		if(easy3 == 1) {
		
			GameObject.Find("Easy3").GetComponent<Image>().sprite = unlockedSprite;
			
		}
		
		if(easy4 == 1) {
		
			GameObject.Find("Easy4").GetComponent<Image>().sprite = unlockedSprite;
			
		}
		
		if(medium1 == 1) {
		
			GameObject.Find("Medium1").GetComponent<Image>().sprite = unlockedSprite;
			
		}
		
		if(medium2 == 1) {
		
			GameObject.Find("Medium2").GetComponent<Image>().sprite = unlockedSprite;
			
		}
		
		if(medium3 == 1) {
		
			GameObject.Find("Medium3").GetComponent<Image>().sprite = unlockedSprite;
			
		}
		
		if(medium4 == 1) {
		
			GameObject.Find("Medium4").GetComponent<Image>().sprite = unlockedSprite;
			
		}
		
		if(hard1 == 1) {
		
			GameObject.Find("Hard1").GetComponent<Image>().sprite = unlockedSprite;
			
		}
		
		if(hard2 == 1) {
		
			GameObject.Find("Hard2").GetComponent<Image>().sprite = unlockedSprite;
			
		}
		
		if(hard3 == 1) {
		
			GameObject.Find("Hard3").GetComponent<Image>().sprite = unlockedSprite;
			
		}
		
		if(hard4 == 1) {
		
			GameObject.Find("Hard4").GetComponent<Image>().sprite = unlockedSprite;
			
		}
		
		if(credits1 == 1) {
		
			GameObject.Find("Credits1").GetComponent<Image>().sprite = unlockedSprite;
			
		}
		
		if(credits2 == 1) {
		
			GameObject.Find("Credits2").GetComponent<Image>().sprite = unlockedSprite;
			
		}
	
	}
	
	/// <summary>
	/// Saves the flag but leaves the fields and images as they are until UpdateUnlocks runs.
	/// </summary>
	public void UnlockCredits1(){
	
		PlayerPrefs.SetInt("Credits1", 1);
	
	}
	
	public void UnlockCredits2(){
	
		PlayerPrefs.SetInt("Credits2", 1);
	
	}
	
}
