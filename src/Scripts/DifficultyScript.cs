/*
 * Selects the button that matches GameManagerScript.difficulty on every frame, so the highlight
 * follows changes made through Easy, Medium or Hard. Any other value selects no button.
 */
using UnityEngine;

public class DifficultyScript : MonoBehaviour {
	
	public GameObject easyButton;
	public GameObject mediumButton;
	public GameObject hardButton;

	private GameManagerScript gameManagerScript;
	
	// Use this for initialization
	void Start () {
	
		// Needs an object named GameManager that has a GameManagerScript; without it, Update
		// throws.
		gameManagerScript = GameObject.Find("GameManager").GetComponent<GameManagerScript>();
	
	}
	
	// Update is called once per frame
	void Update () {
	
		if(gameManagerScript.difficulty == "Easy") {
		
			easyButton.GetComponent<UnityEngine.UI.Button>().Select();
			
		}
		
		if(gameManagerScript.difficulty == "Medium") {
		
			mediumButton.GetComponent<UnityEngine.UI.Button>().Select();
			
		}
		
		if(gameManagerScript.difficulty == "Hard") {
		
			hardButton.GetComponent<UnityEngine.UI.Button>().Select();
			
		}
	
	}
}
