/*
 * Places the player on coins, birds and the level's ends, then checks the score, panels, sprites,
 * sounds and saved achievements that follow.
 */
using System.Linq;
using UnityEngine;
using Xunit;

public class PlayerCollisionTests : SceneTest {

	[Theory]
	[InlineData(true)]
	[InlineData(false)]
	public void TouchingACoinScoresAndHidesItAndItsSoundPlaysOnlyWithSoundOn (bool sound) {
	
		if(!sound) game.Sound();
		game.ActivateGame();
		GameObject coin = GameObject.FindGameObjectsWithTag("Coin")[0];
		Touch(coin);
		Assert.Equal(1, game.score);
		Assert.False(coin.GetComponent<SpriteRenderer>().enabled || coin.GetComponent<BoxCollider>().enabled);
		Assert.Equal(sound, coin.GetComponent<AudioSource>().isPlaying);
		
	}

	/// <summary>
	/// Easy loses one coin, Medium loses all coins, and Hard ends the game; Medium at 0 also ends
	/// it, while Easy at 0 stays at 0.
	/// </summary>
	[Theory]
	[InlineData("Easy", 3, 2, false)]
	[InlineData("Easy", 0, 0, false)]
	[InlineData("Medium", 3, 0, false)]
	[InlineData("Medium", 0, 0, true)]
	[InlineData("Hard", 3, 3, true)]
	public void ABirdHitWhileScrollingCostsByDifficultyAndHurtsTheFaceForHalfASecond (string difficulty, int before, int after, bool over) {
	
		Program.Click(difficulty);
		level.Level2();
		game.ActivateGame();
		Engine.Frame();
		GameObject bird = GameObject.FindGameObjectsWithTag("Bird").Single();
		game.score = before;
		Touch(bird);
		Assert.Equal(after, game.score);
		Assert.Equal(over, game.loseUI.activeSelf);
		Assert.Equal("coinedEnemy2", bird.GetComponent<SpriteRenderer>().sprite.name);
		SpriteRenderer face = Find<SpriteRenderer>("Face");
		// At 0.02 seconds a frame, 20 frames (0.4 s) still show the hurt face, and 30 frames (0.6
		// s) show the normal one.
		Run(20);
		Assert.Equal("hurtFace", face.sprite.name);
		Run(10);
		Assert.Equal("normalFace", face.sprite.name);
		
	}

	[Fact]
	public void ABirdDoesNothingWhenTheLevelIsNotScrolling () {
	
		game.ActivateGame();
		Engine.Frame();
		game.score = 3;
		game.backgroundShouldMove = false;
		Touch(GameObject.FindGameObjectsWithTag("Bird").Single());
		Assert.Equal(3, game.score);
		Assert.Equal("normalFace", Find<SpriteRenderer>("Face").sprite.name);
		
	}

	/// <summary>
	/// Hard level 4 with 12 coins earns "Hard4", while Hard level 2 with exactly 9 earns nothing
	/// but still wins.
	/// </summary>
	[Theory]
	[InlineData("Easy", 1, 10)]
	[InlineData("Medium", 3, 10)]
	[InlineData("Hard", 4, 12)]
	[InlineData("Hard", 2, 9)]
	public void ReachingTheTopWithMoreThanNineCoinsEarnsThatAchievementAndFinishesOnce (string difficulty, int chosenLevel, int score) {
	
		Program.Click(difficulty);
		Program.Click("Level" + chosenLevel);
		game.ActivateGame();
		game.score = score;
		Touch(level.topBG);
		string[] earned = GameScene.icons.Where(key => PlayerPrefs.GetInt(key) == 1).ToArray();
		Assert.Equal(score > 9 ? new[] { difficulty + chosenLevel } : new string[0], earned);
		Assert.True(game.winUI.activeSelf);
		
		game.winUI.SetActive(false);
		// Touching BotBG and then TopBG again does not bring winUI back, so the level finishes
		// only once.
		Touch(level.botBG);
		Touch(level.topBG);
		Assert.False(game.winUI.activeSelf);
		
	}
}
