/*
 * Plays Easy level 1 with frames and a tap, from the scroll to the win, then checks that a restart
 * does not resume the old tap.
 */
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class PlayLevelTests : SceneTest {

	[Fact]
	public void ALevelScrollsUpAndATapNearTheTopOnceItStopsReachesTopBGAndWins () {
	
		game.ActivateGame();
		Assert.Equal(20, GameObject.FindGameObjectsWithTag("Coin").Length);
		Run(500);
		// At scrollSpeed 0.1 a frame, 500 frames raise the camera by 50.
		Assert.Equal(50, Camera.main.transform.position.y, 0.2);
		Assert.Equal("" + game.score, Find<Text>("ScoreText").text);
		Assert.True(music.isPlaying && music.clip.name == "musicLevel1");
		
		Run(600);
		Assert.Equal(100, Camera.main.transform.position.y, 0.2);
		Assert.False(game.winUI.activeSelf);
		// With the camera stopped at y 100, pixel y 760 maps to 100 + (760 - 400) / 40 = 109,
		// within 2.5 of TopBG at 108.
		Engine.Tap(240, 760);
		Run(100);
		Assert.True(game.winUI.activeSelf);
		Assert.Equal("Coins : " + game.score, Find<Text>("CoinsText").text);
		Assert.True(music.isPlaying && music.clip.name == "winMelody");
		
		// A new start forgets the last tap: the player stays at the bottom of the screen.
		game.ActivateGame();
		Run(50);
		// The player holds 7 below the camera's y, the same offset as on the first frame.
		Assert.Equal(Camera.main.transform.position.y - 7, player.transform.position.y, 0.2);
		
	}
}
