// The console host: it does Unity's part on the stand-in. It lays out the scene, runs frames,
// and turns typed lines into taps and button clicks.
using System;
using System.Linq;
using System.Reflection;
using UnityEngine;
using UnityEngine.UI;

public static class Program {

	static void Main () {
	
		// The first frame runs Start on every script before the first status line is printed.
		GameScene.Load();
		Engine.Frame();
		Console.WriteLine(Status());
		
		string line;
		
		// The loop ends at the end of input or on "quit".
		while((line = Console.ReadLine()) != null && line.Trim() != "quit") {
		
			// The line splits into at most two parts, so "tap 240 760" gives "tap" and "240 760".
			string[] words = line.Trim().Split(' ', 2);
			string rest = words.Length > 1 ? words[1] : "";
			
			if(words[0] == "tap") {
			
				string[] at = rest.Split(' ');
				// The values are screen pixels; Tap holds the button down for exactly one frame,
				// and a missing or non-numeric value throws.
				Engine.Tap(float.Parse(at[0]), float.Parse(at[1]));
				
			}
			
			else if(words[0] == "type") {
			
				// This only sets the field's text; no frame runs until the next command.
				GameObject.Find("CodeFieldText").GetComponent<Text>().text = rest;
				
			}
			
			else if(words[0] == "run") {
			
				// "run 0" or a negative count runs no frame.
				for(int i = int.Parse(rest); i > 0; i--) Engine.Frame();
				
			}
			
			else if(words[0] == "show") {
			
				// Find sees only active objects, so hidden panels and prefabs print the not-found
				// message.
				Console.WriteLine(Show(GameObject.Find(rest)) ?? "No active object " + rest);
				
			}
			
			else {
			
				// Any other word is taken as the name of a button.
				Click(words[0]);
				
			}
			
			Console.WriteLine(Status());
			
		}
		
	}

	// Clicks the button wired to a public method of a script on GameManager.
	public static void Click (string name) {
	
		GameObject manager = GameObject.Find("GameManager");
		// The script chosen is the first, in component order (GameManagerScript,
		// LevelManagerScript, AchievementsManagerScript), that declares a public parameterless
		// instance method of that name; DeclaredOnly leaves out inherited methods such as
		// GetComponent.
		MonoBehaviour script = manager.components.OfType<MonoBehaviour>().FirstOrDefault(s => s.GetType().GetMethod(name, BindingFlags.Public | BindingFlags.Instance | BindingFlags.DeclaredOnly, Type.EmptyTypes) != null);
		
		if(script == null) {
		
			Console.WriteLine("Unknown command or button: " + name);
			
		}
		
		else if(name == "NextLevel" && !manager.GetComponent<GameManagerScript>().nextLC.activeSelf) {
		
			Console.WriteLine("NextLevel: its button (nextLC) is hidden while the game is locked");
			
		}
		
		else {
		
			script.GetType().GetMethod(name).Invoke(script, null);
			
		}
		
	}

	static string Show (GameObject shown) {
	
		// Returns null for a missing object, and the caller then prints its own message.
		if(shown == null) return null;
		
		return shown.name + " at " + shown.transform.position + string.Concat(shown.components.Select(component => component switch {
			SpriteRenderer renderer => "; sprite " + renderer.sprite?.name + (renderer.enabled ? "" : " (hidden)"),
			Image image => "; image " + image.sprite?.name,
			Text text => "; text \"" + text.text + "\"",
			AudioSource audio => "; audio " + Sound(audio),
			Animator animator => "; animator " + string.Join(" ", animator.parameters.Select(p => p.Key + "=" + p.Value)),
			_ => ""
		}));
		
	}

	static string Sound (AudioSource audio) {
	
		return audio.clip?.name + (audio.isPlaying ? " playing" : " stopped") + " volume " + audio.volume.ToString("0.00");
		
	}

	static string Status () {
	
		GameManagerScript game = GameObject.Find("GameManager").GetComponent<GameManagerScript>();
		Vector3 player = GameObject.Find("Player").transform.position;
		
		// The panel list is read through the same reflected fields that GameScene set. Only coins
		// whose sprite is still enabled are counted, since a collected coin is hidden rather than
		// destroyed.
		return "camera y " + Camera.main.transform.position.y.ToString("0.00")
			+ " | player " + player.x.ToString("0.00") + ", " + player.y.ToString("0.00")
			+ " | score " + game.score + " ScoreText \"" + GameObject.Find("ScoreText").GetComponent<Text>().text + "\""
			+ " | " + game.difficulty + " level " + game.GetComponent<LevelManagerScript>().chosenLevel
			+ " | shown " + string.Join(" ", GameScene.panels.Where(p => ((GameObject)typeof(GameManagerScript).GetField(p).GetValue(game)).activeSelf))
			+ " | music " + Sound(Camera.main.GetComponent<AudioSource>())
			+ " | birds " + GameObject.FindGameObjectsWithTag("Bird").Length
			+ " coins " + GameObject.FindGameObjectsWithTag("Coin").Count(c => c.GetComponent<SpriteRenderer>().enabled)
			+ " | selected " + Button.selected?.gameObject.name;
		
	}
}
