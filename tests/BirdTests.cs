/*
 * Starts level 3 and checks the first bird after one frame, then follows every live bird for 800
 * frames. It checks each bird's step, facing, starting side and animator type, and that the first
 * bird has left the scene by the end.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Xunit;

public class BirdTests : SceneTest {

	[Fact]
	public void BirdsComeFromTheLanesSideAtTheIntervalAndSpeedFlyAcrossAndLeaveOffScreen () {
	
		level.Level3();
		game.ActivateGame();
		Engine.Frame();
		SpawnerScript spawner = Find<SpawnerScript>("Spawner");
		GameObject bird = GameObject.FindGameObjectsWithTag("Bird").Single();
		// The time left to the next spawn lies in Easy's interval of 1.5 to 2.5.
		Assert.InRange(spawner.destinationTime - spawner.internalClock, 1.5f, 2.5f);
		Assert.InRange(bird.GetComponent<BirdMove>().speed, 0.01f, 0.1f);
		// Birds start at x -10 or 10, outside the screen, whose pixels 0 and 480 map to x -6 and
		// 6.
		Assert.Equal(10, System.Math.Abs(bird.transform.position.x));
		Assert.InRange(bird.transform.position.y - spawner.transform.position.y, 5, 25);
		
		// Each frame every bird flies its speed toward the other side, the ones from the left flipped, and none stays off-screen.
		Dictionary<GameObject, float> firstX = new Dictionary<GameObject, float>(), lastX = new Dictionary<GameObject, float>();
		
		for(int i = 0; i < 800; i++) {
		
			foreach(GameObject flying in GameObject.FindGameObjectsWithTag("Bird")) {
			
				BirdMove move = flying.GetComponent<BirdMove>();
				Vector3 at = flying.transform.position;
				
				if(lastX.ContainsKey(flying)) {
				
					// A bird with direction 2 gains its speed in x each frame and any other loses
					// it, checked to four decimal places.
					Assert.Equal(lastX[flying] + (move.direction == 2 ? move.speed : -move.speed), at.x, 4);
					Assert.Equal(move.direction == 2 ? -1 : 1, flying.transform.localScale.x);
					Assert.Equal(move.direction == 2 ? -10 : 10, firstX[flying]);
					Assert.Equal(3, flying.GetComponent<Animator>().parameters["EnemyType"]);
					
				}
				
				Assert.InRange(at.x, -11, 11);
				Assert.InRange(at.y, Camera.main.transform.position.y - 11, 200);
				firstX.TryAdd(flying, at.x);
				lastX[flying] = at.x;
				
			}
			
			Engine.Frame();
			
		}
		
		Assert.DoesNotContain(bird, Engine.scene);
		// Over the run, birds came from both sides.
		Assert.Equal(2, lastX.Keys.Select(b => b.GetComponent<BirdMove>().direction).Distinct().Count());
		
	}
}
