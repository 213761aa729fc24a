/*
 * Takes rounds through Play to the game-over scene, level 3, and checks the count-up of the
 * round's seconds with one click each, the High Score pref it saves, and where Replay and the menu
 * tap lead with and without an ad. Play.Seed fixes the next ad roll, so it must be called before
 * the Replay tap it steers.
 */
using System.Collections.Generic;
using System.Text.RegularExpressions;
using ChartboostSDK;
using Soomla.Store;
using UnityEngine;
using Xunit;

public class GameOverTests {
	/// <summary>
	/// Taps are kept as strings so they can join other steps with ';', which Run splits on.
	/// </summary>
	const string replay = "tap 672 128", menu = "tap 288 128";

	[Fact]
	public void ANewBestCountsUpPlaysTadaIsSavedAndShowsOnTheMenu() {
		Play play = Play.Round().Run("wait 200").ToGameOver().Run("wait 120");
		int seconds = PlayerPrefs.GetInt("High Score");
		Assert.InRange(seconds, 3, 5);
		// Searching only from the game-over scene on keeps menu and round sounds out of the count.
		string shown = play.Text.Substring(play.Text.IndexOf("scene 3"));
		Assert.Matches("^scene 3 GameOver\nsound: tada\n", shown);
		Assert.Equal(seconds, Regex.Matches(shown, "sound: click").Count);
		Assert.Equal(seconds.ToString(), play.SpriteOf("Seconds"));
		Assert.Equal("", play.SpriteOf("Ten Seconds"));
		Assert.Equal("", play.SpriteOf("Colon"));
		Assert.StartsWith("high score ", play.SpriteOf("Message"));
		play.Run(menu + ";closead;wait 2");
		Assert.Equal(seconds.ToString(), play.SpriteOf("HS first"));
	}

	[Fact]
	public void ATimeThatIsNoBestSavesNothingAndShowsAnOrdinaryMessage() {
		// A stored best of 500 keeps this short round from beating it, so nothing is written.
		Play play = new Play("High Score=500").IntoRound().Run("wait 80").ToGameOver().Run("wait 90");
		Assert.DoesNotContain("tada", play.Text);
		Assert.Equal(500, PlayerPrefs.GetInt("High Score"));
		Assert.StartsWith("message ", play.SpriteOf("Message"));
		Assert.NotEqual("0", play.SpriteOf("Seconds"));
	}

	[Fact]
	public void ReplayLoadsGameplayOrAnAdThatLoadsItWhenClosed() {
		Play play = Play.Round().ToGameOver().Run("wait 10");
		Play.Seed(false);
		play.Run(replay + ";wait 1");
		Assert.Equal(2, Application.loadedLevel);
		// The reloaded gameplay scene brings a new spawner, which is switched off again before the
		// next black disk.
		play.Find("Spawner").SetActive(false);
		play.ToGameOver().Run("wait 10");
		Play.Seed(true);
		play.Run(replay + ";wait 1;" + replay + ";wait 30");
		Assert.True(Chartboost.isImpressionVisible());
		Assert.Equal(3, Application.loadedLevel);
		play.Run("closead;wait 1");
		Assert.Equal(2, Application.loadedLevel);
	}

	[Fact]
	public void BackToMenuShowsAnAdFirstUnlessAdsAreRemoved() {
		Play play = Play.Round().ToGameOver().Run("wait 10;" + menu + ";wait 30");
		Assert.Contains("didDisplayInterstitial : Default", play.Text);
		Assert.Equal(3, Application.loadedLevel);
		play.Run("closead;wait 1");
		Assert.Equal(1, Application.loadedLevel);
		play = new Play();
		StoreInventory.GiveItem("remove_adds", 1);
		play.IntoRound().ToGameOver().Run("wait 10;" + menu + ";wait 1");
		Assert.False(Chartboost.isImpressionVisible());
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void TheCountUpCarriesFrom59ToOneMinuteAndTicksFasterAfterTenSeconds() {
		Play play = Play.Round().ToGameOver().Run("wait 1");
		// Raising secondsLeft to 61 makes the count run on to 61, shown as 1:01 once the minute
		// carries.
		play.Find("Score").GetComponent<Scorekeeper>().secondsLeft = 61;
		List<int> ticks = new List<int>();
		for (int frame = 0; frame < 200; frame++) {
			int before = play.Text.Length;
			play.Run("wait 1");
			if (play.Text.Substring(before).Contains("sound: click"))
				ticks.Add(frame);
		}
		Assert.Equal(61, ticks.Count);
		// Ticks fall five frames apart early and one frame apart by the fortieth.
		Assert.Equal(5, ticks[5] - ticks[4]);
		Assert.Equal(1, ticks[40] - ticks[39]);
		Assert.Equal("1:01", play.SpriteOf("Minutes") + play.SpriteOf("Colon") + play.SpriteOf("Ten Seconds") + play.SpriteOf("Seconds"));
	}

	[Fact]
	public void ARoundUnderASecondCountsNothing() {
		Play play = Play.Round().ToGameOver().Run("wait 120");
		Assert.DoesNotContain("sound: click", play.Text.Substring(play.Text.IndexOf("scene 3")));
		Assert.Equal("0", play.SpriteOf("Seconds"));
		Assert.Equal(0, PlayerPrefs.GetInt("High Score"));
	}

	[Fact]
	public void WhenAnAdClosesWithReplayAndMenuPendingGameplayWins() {
		Play play = Play.Round().ToGameOver().Run("wait 10");
		// With both a menu return and a replay pending, closing the ad must load gameplay, level
		// 2.
		BacktoMenu.toMenu = true;
		Play.Seed(true);
		play.Run(replay + ";wait 1;closead;wait 1");
		Assert.Equal(2, Application.loadedLevel);
	}
}
