using UnityEngine;

// Runs the stand-in's frames, as the host's "run N" does.
public static class Frames {

	public static void Run (int count) {
	
		for(int i = 0; i < count; i++) Engine.Frame();
		
	}
}
