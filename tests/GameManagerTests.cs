/*
 * Drives GameManagerScript's button methods directly or through Program.Click, then checks panels,
 * camera music, icons, saved score and console output. Each case starts from SceneTest's fresh,
 * locked scene.
 */
using System;
using System.IO;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class GameManagerTests : SceneTest {

	[Fact]
	public void GameOverShowsLoseUIPlaysTheLoseMelodyOnlyWithSoundOnAndKeepsTheBestScore () {
	
		game.ActivateGame();
		game.score = 4;
		game.GameOver();
		Assert.True(game.loseUI.activeSelf);
		Assert.True(music.isPlaying && music.clip.name == "loseMelody");
		Assert.Equal(4, PlayerPrefs.GetInt("Score"));
		
		// With sound turned off, a second game over plays nothing, and the lower score of 2 leaves
		// the saved best at 4.
		game.Sound();
		game.ActivateGame();
		game.score = 2;
		game.GameOver();
		Assert.False(music.isPlaying);
		Assert.Equal(4, PlayerPrefs.GetInt("Score"));
		
	}

	[Fact]
	public void MainMenuPlaysTheMenuMusicLoopingAndShowsTheMenu () {
	
		game.ActivateGame();
		game.LevelFinished();
		game.mainMenuUI.SetActive(false);
		game.MainMenu();
		Assert.True(music.isPlaying && music.loop && music.clip.name == "menuMusic");
		Assert.False(game.winUI.activeSelf);
		Assert.True(game.mainMenuUI.activeSelf);
		
	}

	[Theory]
	[InlineData("Easy", 1.5f, 2.5f, 0.01f, 0.1f, 8)]
	[InlineData("Medium", 1.25f, 2f, 0.05f, 0.1f, 7)]
	[InlineData("Hard", 0.5f, 1.5f, 0.05f, 0.15f, 6)]
	public void TheDifficultySetsTheBirdsAndThePlayersSpeedAndSelectsItsButton (string difficulty, float intervalMin, float intervalMax, float speedMin, float speedMax, float playerSpeed) {
	
		// Selecting goes through Program.Click, just as a typed button name does.
		Program.Click(difficulty);
		game.ActivateGame();
		Engine.Frame();
		// Easy, for example, expects spawns every 1.5 to 2.5, bird speeds of 0.01 to 0.1 and a
		// player speed of 8.
		Assert.Equal(new[] { intervalMin, intervalMax, speedMin, speedMax, playerSpeed }, new[] { game.spawnIntervalMin, game.spawnIntervalMax, game.birdSpeedMin, game.birdSpeedMax, player.GetComponent<TapToMove>().speed });
		Assert.Equal(difficulty + "Button", Button.selected.gameObject.name);
		
	}

	[Fact]
	public void SoundAndMusicSwapTheirIconsAndMusicSetsTheCameraVolume () {
	
		game.Sound();
		Assert.Equal("soundOFF", Find<Image>("Sound").sprite.name);
		game.Sound();
		Assert.Equal("soundON", Find<Image>("Sound").sprite.name);
		
		game.Music();
		// A frame runs before each volume check, and the music level returns at 0.25, not 1.
		Engine.Frame();
		Assert.Equal("musicOFF", Find<Image>("Music").sprite.name);
		Assert.Equal(0f, music.volume);
		game.Music();
		Engine.Frame();
		Assert.Equal("musicON", Find<Image>("Music").sprite.name);
		Assert.Equal(0.25f, music.volume);
		
	}

	[Fact]
	public void OpenWebsiteAndSubscribeReportTheirAddresses () {
	
		TextWriter console = Console.Out;
		StringWriter output = new StringWriter();
		// Console output is captured and the original writer restored before asserting.
		Console.SetOut(output);
		game.OpenWebsite();
		game.Subscribe();
		Console.SetOut(console);
		Assert.Equal("OpenURL http://www.game-studio.example/\nOpenURL http://www.game-studio.example/free-resources/\n", output.ToString());
		
	}

	[Fact]
	public void TheGameStartsLockedAndAWrongOrEmptyCodeLeavesItLocked () {
	
		// Both a wrong code and an empty code leave every locked-state panel as it was.
		foreach(string code in new[] { "wrong code", "" }) {
		
			Find<Text>("CodeFieldText").text = code;
			game.CheckCode();
			Engine.Frame();
			Assert.Equal(0, game.fullGameUnlocked);
			Assert.True(game.lockedUI.activeSelf && game.unlockMM.activeSelf && game.unlockLC.activeSelf);
			Assert.False(game.optionsMM.activeSelf || game.nextLC.activeSelf);
			
		}
		
	}
}
