using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PlayLevelTests {

	[Fact]
	public void ALevelScrollsUpAndATapNearTheTopOnceItStopsReachesTopBGAndWins () {
	
		Random.InitState(1);
		GameScene.Load();
		Engine.Frame();
		GameManagerScript game = GameObject.Find("GameManager").GetComponent<GameManagerScript>();
		AudioSource music = Camera.main.GetComponent<AudioSource>();
		
		game.ActivateGame();
		Assert.Equal(20, GameObject.FindGameObjectsWithTag("Coin").Length);
		Frames.Run(500);
		Assert.Equal(50, Camera.main.transform.position.y, 0.2);
		Assert.Equal("" + game.score, GameObject.Find("ScoreText").GetComponent<Text>().text);
		Assert.True(music.isPlaying && music.clip.name == "musicLevel1");
		
		Frames.Run(600);
		Assert.Equal(100, Camera.main.transform.position.y, 0.2);
		Assert.False(game.winUI.activeSelf);
		Engine.Tap(240, 760);
		Frames.Run(100);
		Assert.True(game.winUI.activeSelf);
		Assert.Equal("Coins : " + game.score, GameObject.Find("CoinsText").GetComponent<Text>().text);
		Assert.True(music.isPlaying && music.clip.name == "winMelody");
		
	}
}
