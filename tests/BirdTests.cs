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
		BirdMove move = bird.GetComponent<BirdMove>();
		Assert.InRange(spawner.destinationTime - spawner.internalClock, 1.5f, 2.5f);
		Assert.InRange(move.speed, 0.01f, 0.1f);
		Assert.Equal(10, System.Math.Abs(bird.transform.position.x));
		Assert.InRange(bird.transform.position.y - spawner.transform.position.y, 5, 25);
		
		Engine.Frame();
		Assert.Equal(10 - move.speed, System.Math.Abs(bird.transform.position.x), 3);
		Assert.Equal(3, bird.GetComponent<Animator>().parameters["EnemyType"]);
		
		Run(400);
		Assert.DoesNotContain(bird, Engine.scene);
		GameObject[] birds = GameObject.FindGameObjectsWithTag("Bird");
		Assert.All(birds, b => Assert.Equal(b.GetComponent<BirdMove>().direction == 2 ? -1 : 1, b.transform.localScale.x));
		Assert.Equal(2, birds.Select(b => b.GetComponent<BirdMove>().direction).Distinct().Count());
		
	}
}
