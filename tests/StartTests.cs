/*
 * A fresh start must pass scene 0, set up the store, open the menu playing a track from 1 to 10,
 * and leave no Store object.
 */
using UnityEngine;
using Xunit;

public class StartTests {
	[Fact]
	public void BufferSetsUpTheStoreStartsTheMusicAndOpensTheMenu() {
		Play play = new Play().Run("wait 70");
		Assert.Matches("(?s)scene 0 Buffer.*store: initialized.*scene 1 Menu.*sound: track ([1-9]|10)\n", play.Text);
		Assert.Equal(1, Application.loadedLevel);
		Assert.True(play.Find("Music").GetComponent<AudioSource>().isPlaying);
		Assert.Null(play.Find("Store"));
	}
}
