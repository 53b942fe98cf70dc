/*
 * Checks that each level sets its backgrounds and clips by name and that NextLevel wraps after
 * level 4. It also checks that UpdateUnlocks marks only the icon that was earned.
 */
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using Xunit;

public class LevelsAndAchievementsTests : SceneTest {

	[Theory]
	[InlineData(1)]
	[InlineData(2)]
	[InlineData(3)]
	[InlineData(4)]
	public void StartingALevelPutsItsArtAndClipsInPlaceAndNextLevelWraps (int chosenLevel) {
	
		Program.Click("Level" + chosenLevel);
		game.ActivateGame();
		Assert.Equal("topBG" + chosenLevel, level.topBG.GetComponent<SpriteRenderer>().sprite.name);
		Assert.Equal("botBG" + chosenLevel, level.botBG.GetComponent<SpriteRenderer>().sprite.name);
		Assert.All(level.mainBG, art => Assert.Equal("mainBG" + chosenLevel, art.GetComponent<SpriteRenderer>().sprite.name));
		Assert.Equal("BGlevel" + chosenLevel, level.GetComponent<AudioSource>().clip.name);
		Assert.Equal("musicLevel" + chosenLevel, music.clip.name);
		
		level.NextLevel();
		// The level after 4 is 4 % 4 + 1 = 1, and after 2 it is 3.
		Assert.Equal(chosenLevel % 4 + 1, level.chosenLevel);
		
	}

	[Fact]
	public void UpdateUnlocksShowsTheUnlockedSpriteOnTheIconsEarnedAndNoOther () {
	
		foreach(string icon in GameScene.icons) {
		
			// The scene is reloaded for each icon, so an earlier icon's saved value and sprite do
			// not carry over.
			Load();
			AchievementsManagerScript achievements = Find<AchievementsManagerScript>("GameManager");
			
			// The Credits icons are earned by clicking their Unlock buttons, and the others by
			// saving 1 under the icon's key.
			if(icon.StartsWith("Credits")) Program.Click("Unlock" + icon);
			else PlayerPrefs.SetInt(icon, 1);
			
			achievements.UpdateUnlocks();
			Assert.Equal(new[] { icon }, GameScene.icons.Where(i => Find<Image>(i).sprite.name == "unlockedSprite"));
			
		}
		
	}
}
