/*
 * Walks from the menu into the tutorial, scene 4, checking the Tutorial Text step after each next
 * tap or drag until gameplay loads, and checks that a hit there changes the player without ending
 * anything.
 */
using UnityEngine;
using Xunit;

public class TutorialTests {
	const string next = "wait 2;tap 864 64";

	[Fact]
	public void TheTutorialStepsThroughToGameplay() {
		Play play = new Play().Run("wait 5;tap 70 269;wait 100;" + next);
		Assert.Equal("tutorial 2", play.SpriteOf("Tutorial Text"));
		play.Run("drag 480 320 150 320 20");
		Assert.Equal("tutorial 3", play.SpriteOf("Tutorial Text"));
		play.Run(next + ";wait 60");
		Assert.InRange(play.At("Blue Disk").x, 6, 7.5f);
		play.Run("drag 150 320 900 383 30");
		Assert.Equal(.21f, play.Scale("Player"), 3);
		Assert.Equal("tutorial 5", play.SpriteOf("Tutorial Text"));
		play.Run(next + ";" + next + ";wait 60");
		Assert.Equal("tutorial 9", play.SpriteOf("Tutorial Text"));
		play.Run(next + ";" + next);
		Assert.Equal("tutorial 11", play.SpriteOf("Tutorial Text"));
		play.Run(next);
		Assert.Equal("tutorial 12", play.SpriteOf("Tutorial Text"));
		Assert.EndsWith("sound: tada\n", play.Text);
		play.Run(next);
		Assert.Equal(2, Application.loadedLevel);
	}

	[Theory]
	[InlineData(.15f, .09f)]
	[InlineData(.07f, .07f)]
	public void ARedHitInTheTutorialSetsStepEightAndEndsNothing(float scale, float after) {
		Play play = new Play().Run("wait 5;tap 70 269;wait 100;drag 480 320 700 320 10;wait 1");
		play.Find("Player").transform.localScale = new Vector3(scale, scale, 1);
		// With TutLevel set to 7, within 40 frames the text moves to step 8; at .15 the player
		// falls to .09, at .07 it stays .07, and the tutorial scene stays with time running.
		TutorialTextAlign.TutLevel = 7;
		play.Run("wait 40");
		Assert.Equal("tutorial 8", play.SpriteOf("Tutorial Text"));
		Assert.Equal(after, play.Scale("Player"), 3);
		Assert.False(PlayerInteraction.GameisOver);
		play.Run("wait 60");
		Assert.Equal(4, Application.loadedLevel);
		Assert.Equal(1, Time.timeScale);
	}
}
