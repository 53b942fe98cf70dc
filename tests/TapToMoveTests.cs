using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class TapToMoveTests {

	[Fact]
	public void ATapMovesThePlayerTowardTheTappedPointAtItsSpeedAndStopsThere () {
	
		Engine.Clear();
		GameObject camera = new GameObject("Main Camera");
		camera.tag = "MainCamera";
		camera.AddComponent<Camera>().transform.position = new Vector3(0, 0, -10);
		GameObject player = new GameObject("Player");
		player.transform.position = new Vector3(0, -8, 0);
		player.AddComponent<TapToMove>().speed = 8;
		Engine.Frame();
		
		// Pixel (480, 400) is world (6, 0): 10 units away, 0.16 a frame.
		Engine.Tap(480, 400);
		Assert.Equal("(0.10, -7.87, 0.00)", player.transform.position.ToString());
		
		for(int i = 0; i < 70; i++) Engine.Frame();
		Assert.Equal(new Vector3(6, 0, 0), player.transform.position);
		
	}
}
