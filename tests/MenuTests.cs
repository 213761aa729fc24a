/*
 * Starts the game into the menu, scene 1, and checks the best-time display, the Play, Settings and
 * How To Play transitions, and the music, sound and remove-ads switches with what they save in
 * PlayerPrefs. Positions and alpha are read after fixed waits long enough for each slide or fade
 * to finish, so changing animation speeds can break these tests.
 */
using System.Text.RegularExpressions;
using ChartboostSDK;
using Soomla.Store;
using UnityEngine;
using Xunit;

public class MenuTests {
	/// <summary>
	/// openSettings waits 200 frames so the panel is fully in before positions are read; callers
	/// add their own wait after closeSettings.
	/// </summary>
	const string openSettings = "wait 5;tap 886 186;wait 200", closeSettings = "tap 897 543;wait 10";

	[Theory]
	[InlineData("125", "2:05")]
	[InlineData("0", "0")]
	public void TheBestTimeShowsAsMinutesAndSeconds(string best, string shown) {
		// The best is stored in seconds: 125 is 2 minutes 5, shown as 2:05 across four digit
		// sprites, while 0 leaves all but the first empty.
		Play play = new Play("High Score=" + best).Run("wait 60");
		Assert.Equal(shown, play.SpriteOf("HS fourth") + play.SpriteOf("HS third") + play.SpriteOf("HS second") + play.SpriteOf("HS first"));
		Assert.Equal(-4.4f, play.At("Logo").x, 2);
		Assert.Equal(6.5f, play.At("High Score").x, 2);
		Assert.InRange(play.At("Blue Dot").x, 5.6f, 7);
		Assert.InRange(play.At("Red Dot").x, 5.6f, 7);
	}

	[Fact]
	public void PlayFadesTheTitleShrinksAndLoadsGameplayAtLevelOne() {
		Play play = new Play().Run("wait 5;tap 476 320;wait 10");
		Assert.True(play.AlphaOf("Logo") <= 0 && play.AlphaOf("HS first") <= 0);
		Assert.InRange(play.Find("Play").transform.localScale.x, .2f, .7f);
		play.Run("wait 30");
		Assert.Matches("(?s)store: billing service stopped\nscene 2 Gameplay\n1\n", play.Text);
		Assert.Equal(1, Level.currentLevel);
	}

	[Fact]
	public void SettingsSlidesThePanelInAndBackAndSavesTheSwitches() {
		Play play = new Play().Run(openSettings);
		Assert.Equal("up", play.SpriteOf("Settings"));
		Assert.True(play.At("Settings").x > 6.4f && play.At("Settings").y > 3.1f);
		Assert.True(play.At("Settings Panel").y > -5 && play.At("Music Toggle").y > -1);
		Assert.True(play.At("SFX Toggle").y > -3 && play.At("Remove Ads").y > -4.5f);
		Assert.True(play.At("Play").y > 7 && play.At("How To Play").y > 13 && play.AlphaOf("HS first") <= 0);
		play.Run(closeSettings + ";wait 200");
		Assert.Equal("settings", play.SpriteOf("Settings"));
		Assert.True(play.At("Settings").y < -1.8f && play.At("Settings Panel").y < -13 && play.At("Play").y < 1);
		// With no switch tapped, closing the panel saves both as 2.
		Assert.Contains("toggleMusic=2\ntoggleSFX=2", play.Prefs);
	}

	[Fact]
	public void TheMusicSwitchStopsTheMusicAndIsReadBackAtTheNextStart() {
		Play play = new Play().Run(openSettings + ";tap 480 318");
		Assert.Equal("music off", play.SpriteOf("Music Toggle"));
		Assert.False(play.Find("Music").GetComponent<AudioSource>().isPlaying);
		play.Run(closeSettings);
		Assert.Contains("toggleMusic=1", play.Prefs);
		// Start resets static state and loads the same prefs file again, as a new launch would.
		play.Start();
		play.Run("wait 100");
		Assert.Equal("music off", play.SpriteOf("Music Toggle"));
		Assert.DoesNotContain("sound: track", play.Text);
	}

	[Fact]
	public void WithTheSoundSwitchOffTapsMakeNoSound() {
		Play play = new Play().Run(openSettings);
		// Measured before the SFX tap, so only clicks after it count.
		int before = play.Text.Length;
		play.Run("tap 480 177");
		Assert.Equal("sfx off", play.SpriteOf("SFX Toggle"));
		play.Run(closeSettings + ";wait 200;tap 476 320;wait 40");
		Assert.Contains("scene 2 Gameplay", play.Text);
		Assert.DoesNotContain("sound: click", play.Text.Substring(before));
	}

	[Fact]
	public void RemoveAdsIsAnsweredUnpaidUntilTheItemIsOwned() {
		Play play = new Play().Run(openSettings + ";tap 480 65");
		Assert.Contains("store: market purchase of remove_adds not paid", play.Text);
		Assert.Equal("remove ads", play.SpriteOf("Remove Ads"));
		// An unpaid answer leaves the item unowned; once it is owned the button turns to donate,
		// which is then offered instead.
		Assert.False(MakePurchase.RAExists);
		StoreInventory.GiveItem("remove_adds", 1);
		play.Run("wait 1;tap 480 65");
		Assert.Equal("donate", play.SpriteOf("Remove Ads"));
		Assert.Contains("store: market purchase of donate not paid", play.Text);
	}

	[Fact]
	public void HowToPlaySlidesAwayFadesTheLogoAndLoadsTheTutorial() {
		Play play = new Play().Run("wait 5;tap 70 269;wait 30");
		Assert.True(play.At("How To Play").x > -1 && play.At("How To Play Panel").x > -10);
		Assert.True(play.AlphaOf("Logo") < 0);
		play.Run("wait 70");
		Assert.Contains("scene 4 Tutorial", play.Text);
	}

	[Theory]
	[InlineData(null, "on", 2)]
	[InlineData("1", "off", 1)]
	[InlineData("2", "on", 2)]
	public void TheSwitchesReadBackTheirStoredValue(string stored, string shown, int kept) {
		// An absent value is shown as on and written back as 2; 1 shows off and 2 shows on.
		Play play = stored == null ? new Play() : new Play("toggleMusic=" + stored, "toggleSFX=" + stored);
		play.Run("wait 2");
		Assert.Equal("music " + shown, play.SpriteOf("Music Toggle"));
		Assert.Equal("sfx " + shown, play.SpriteOf("SFX Toggle"));
		Assert.Equal(kept, PlayerPrefs.GetInt("toggleMusic"));
		Assert.Equal(kept, PlayerPrefs.GetInt("toggleSFX"));
	}

	[Fact]
	public void PlayAndSettingsIgnoreTapsWhileAnAdIsOnScreen() {
		Play play = new Play().Run("wait 5");
		// The ad is put up directly, so both taps arrive while it is on screen.
		Chartboost.showInterstitial(CBLocation.Default);
		play.Run("tap 476 320;tap 886 186;wait 40");
		Assert.Equal(1, play.Find("Play").transform.localScale.x);
		Assert.Equal("settings", play.SpriteOf("Settings"));
		Assert.Equal(1, Application.loadedLevel);
	}

	[Fact]
	public void ATapOnTheSettingsButtonsFirstFrameIsIgnored() {
		// Tapped on the first frame, the Settings button stays at its resting height.
		Play play = new Play().Run("tap 886 186;wait 20");
		Assert.False(SettingsButtonToSettings.toSettings);
		Assert.Equal(-2.09f, play.At("Settings").y, 2);
	}

	[Fact]
	public void AFingerHeldOnRemoveAdsBuysOnce() {
		// A 30-frame drag that stays in place must log a single purchase.
		Play play = new Play().Run(openSettings + ";drag 480 65 480 65 30");
		Assert.Single(Regex.Matches(play.Text, "purchase of remove_adds"));
	}
}
