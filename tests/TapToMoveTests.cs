using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class TapToMoveTests : SceneTest {

	[Fact]
	public void ATapMovesThePlayerTowardTheTappedPointAtItsSpeedAndStopsThere () {
	
		// Pixel (480, 400) is world (6, 0), from (0, -7) on the scene's first frame: 0.16 a frame on Easy.
		Engine.Tap(480, 400);
		Assert.Equal("(0.10, -6.88, 0.00)", player.transform.position.ToString());
		
		// 0.16 a frame for 70 frames is 11.2, past the 9.22 to (6, 0), so the player stops there.
		Run(70);
		Assert.Equal(new Vector3(6, 0, 0), player.transform.position);
		
	}
}
