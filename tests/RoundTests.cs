/*
 * Plays rounds of gameplay, scene 2, mostly with the spawner off and disks thrown onto the player
 * by Play, and checks what each disk colour does to the player's scale, that black disks end the
 * round, pause and music behaviour, and how spawned disks enter, move and leave the view. Only the
 * first test leaves the spawner on, to watch its disks over 430 frames.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

public class RoundTests {
	[Fact]
	public void DisksComeInFromTheEdgesMoveAndGoOutOfViewAndTheLevelRisesAfterSevenSeconds() {
		Play play = new Play().Run("wait 5;tap 476 320").Until(2);
		// The player's collider is off so no spawned disk can end the round while the disks are
		// watched.
		play.Find("Player").GetComponent<Collider2D>().enabled = false;
		Dictionary<GameObject, Vector3> seen = new Dictionary<GameObject, Vector3>();
		int moved = 0;
		for (int frame = 0; frame < 430; frame++) {
			play.Run("wait 1");
			foreach (GameObject disk in Engine.objects.FindAll(g => g.name.EndsWith("(Clone)"))) {
				Vector3 p = disk.transform.position;
				bool black = disk.name.StartsWith("Black");
				// Black disks get a wider field: they stay within 20 by 15 and first appear beyond
				// 11 or 7, where others keep within 9.5 by 6.5 and appear beyond 8.5 or 5.5.
				Assert.True(System.Math.Abs(p.x) < (black ? 20 : 9.5f) && System.Math.Abs(p.y) < (black ? 15 : 6.5f), disk.name + " out of view");
				if (!seen.ContainsKey(disk)) {
					Assert.True(System.Math.Abs(p.x) > (black ? 11 : 8.5f) || System.Math.Abs(p.y) > (black ? 7 : 5.5f), disk.name + " inside");
					seen[disk] = p;
				} else if (seen[disk] != p)
					moved++;
			}
		}
		Assert.True(seen.Count > 3 && moved > 100);
		Assert.Equal(2, Level.currentLevel);
		Assert.Contains("\n2\n4 second\n", play.Text);
		// Disks placed just past the edges must be gone two frames later.
		GameObject[] above = { play.Spawn("blue", 0, 6.5f), play.Spawn("red", 0, -6.5f), play.Spawn("black", 0, 10.5f) };
		play.Run("wait 2");
		foreach (GameObject disk in above)
			Assert.DoesNotContain(disk, Engine.objects);
	}

	[Fact]
	public void BlueGrowsRedShrinksAndBlackEndsTheRound() {
		Play play = Play.Round().Run("drag 480 320 864 576 20;wait 1");
		Assert.True(System.Math.Abs(play.At("Player").x - 6) < .01f && System.Math.Abs(play.At("Player").y - 4) < .01f);
		play.Throw("blue", .1f);
		// The player starts at .15: a .1 blue disk adds .06 to make .21, and a .1 red one takes it
		// back to .15.
		Assert.Equal(.21f, play.Scale("Player"), 3);
		play.Throw("red", .1f);
		Assert.Equal(.15f, play.Scale("Player"), 3);
		Assert.Matches("(?s)sound: blue up.*sound: red down", play.Text);
		play.Throw("black");
		Assert.True(PlayerInteraction.GameisOver);
		play.Run("drag 100 100 200 100 5");
		// After the black hit, time stays stopped and the stopwatch does not run again, even on a
		// drag.
		Assert.Equal(0, Time.timeScale);
		Assert.False(PlayerInteraction.stopwatch.IsRunning);
		Assert.Matches("(?s)sound: black down\nsound: game over", play.Text);
		play.Run("wait 60");
		Assert.InRange(play.Scale("Player"), 0, .01f);
		play.Run("wait 50");
		Assert.Contains("scene 3 GameOver", play.Text);
	}

	[Fact]
	public void ABigDiskChangesThePlayerByTwiceAsMuch() {
		Play play = Play.Round().Run("drag 480 320 864 576 20;wait 1");
		play.Throw("blue", .2f);
		Assert.Equal(.27f, play.Scale("Player"), 3);
		play.Throw("red", .2f);
		Assert.Equal(.15f, play.Scale("Player"), 3);
	}

	[Fact]
	public void AtLevelFourADiskStillGetsItsPush() {
		Play play = Play.Round().Run("wait 1");
		// Level 4 is set after the round starts, and a blue disk spawned at the left must still
		// move right within ten frames.
		Level.currentLevel = 4;
		GameObject blue = play.Spawn("blue", -8, 0);
		play.Run("wait 10");
		Assert.True(blue.transform.position.x > -8);
	}

	[Fact]
	public void ARedHitThatWouldLeaveTooLittleEndsTheRound() {
		Play play = Play.Round().Run("drag 480 320 864 576 20;wait 1");
		// At .07, a .1 red hit would take .06 and leave .01, which this test expects to end the
		// round.
		play.Find("Player").transform.localScale = new Vector3(.07f, .07f, 1);
		play.Throw("red", .1f);
		Assert.True(PlayerInteraction.GameisOver);
		Assert.Contains("sound: game over", play.Text);
	}

	[Fact]
	public void ABlackDiskDestroysOtherDisksAndHalvesABlackOne() {
		Play play = Play.Round().Run("drag 480 320 864 576 20;wait 1");
		GameObject black = play.Spawn("black", 0, 0);
		play.Run("wait 1");
		GameObject blue = play.Spawn("blue", -6, 4);
		play.Meet(blue, black);
		Assert.DoesNotContain(blue, Engine.objects);
		GameObject other = play.Spawn("black", -7, 4.5f);
		play.Meet(other, black);
		// Both black disks end at 1.25 after meeting, while the blue one is destroyed.
		Assert.Equal(1.25f, black.transform.localScale.x);
		Assert.Equal(1.25f, other.transform.localScale.x);
	}

	[Fact]
	public void PauseStopsTimeAndTheClockUntilATouch() {
		Play play = Play.Round().Run("wait 30;pause");
		Assert.True(play.Find("Paused Text").activeSelf);
		Assert.Equal(.5f, play.AlphaOf("Shade"));
		Assert.Equal(0, Time.timeScale);
		System.TimeSpan stopped = PlayerInteraction.stopwatch.Elapsed;
		play.Run("wait 30");
		Assert.Equal(stopped, PlayerInteraction.stopwatch.Elapsed);
		play.Run("tap 100 100");
		Assert.False(play.Find("Paused Text").activeSelf);
		Assert.True(play.AlphaOf("Shade") <= 0 && Time.timeScale == 1 && PlayerInteraction.stopwatch.IsRunning);
	}

	[Fact]
	public void TheMusicCarriesOnIntoTheRoundAndStopsOnGameOver() {
		Play play = Play.Round("wait 70");
		Assert.Matches("(?s)scene 1 Menu.*sound: track.*scene 2 Gameplay", play.Text);
		AudioSource music = play.Find("Music").GetComponent<AudioSource>();
		play.Run("wait 20");
		Assert.True(music.isPlaying);
		Assert.Single(System.Text.RegularExpressions.Regex.Matches(play.Text, "sound: track"));
		play.Throw("black");
		play.Run("wait 1");
		Assert.False(music.isPlaying);
		play.Run("wait 120");
		Assert.Equal(3, Application.loadedLevel);
		Assert.False(music.isPlaying);
	}
}
