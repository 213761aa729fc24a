// The example's build settings: the five scenes, built from the project's own components with the
// fields that the engine's editor would have set. Sprites are blank placeholders.
using System;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;

/// <summary>
/// Runner hands Build to Engine.build, and Engine.Load wakes the objects only after Build returns,
/// so Awake sees every field set here.
/// </summary>
public static class Scenes {
	/// <summary>
	/// Runner hands this array to Engine.scenes, so a name's position is its scene number:
	/// LoadLevel("GameOver") finds 3, and Build's switch keeps the same order.
	/// </summary>
	public static string[] names = { "Buffer", "Menu", "Gameplay", "GameOver", "Tutorial" };
	// A script's fields of these names are its own object's components.
	static string[] own = { "renderer", "srenderer", "collider", "backcollider", "menucollider", "audio", "SoundSource" };
	/// <summary>
	/// Objects made by the current Build, in order, including those kept out of the scene; from
	/// scene 1 on, made[0] is the camera.
	/// </summary>
	static List<GameObject> made;

	/// <summary>
	/// Builds the scene, then wires each public field of every script on the made objects. Camera
	/// fields get the scene's camera, which is null in scene 0. Fields named in own get the first
	/// component of a fitting type on the same object, or null, overwriting anything a builder set.
	/// </summary>
	public static void Build(int index) {
		Console.WriteLine("scene " + index + " " + names[index]);
		made = new List<GameObject>();
		// Made first so that it is made[0].
		if (index > 0)
			Obj("Main Camera", 0, 0, -10).AddComponent<Camera>();
		switch (index) {
		case 0: Buffer(); break;
		case 1: Menu(); break;
		case 2: Gameplay(); break;
		case 3: GameOver(); break;
		case 4: Tutorial(); break;
		}
		// Prefabs are in made, so their scripts are wired too, though they never wake.
		foreach (GameObject g in made)
			foreach (Component c in g.components)
				if (c is MonoBehaviour)
					foreach (FieldInfo f in c.GetType().GetFields())
						if (f.FieldType == typeof(Camera))
							f.SetValue(c, made[0].GetComponent<Camera>());
						else if (Array.IndexOf(own, f.Name) >= 0)
							f.SetValue(c, g.components.Find(f.FieldType.IsInstanceOfType));
	}

	/// <summary>
	/// Scale applies to x and y. With inScene false the object is reached only through fields, so
	/// the engine never wakes, updates, moves or collides it.
	/// </summary>
	static GameObject Obj(string name, float x = 0, float y = 0, float z = 0, float scale = 1, bool inScene = true) {
		GameObject g = new GameObject(name);
		g.transform.position = new Vector3(x, y, z);
		g.transform.localScale = new Vector3(scale, scale, 1);
		made.Add(g);
		if (inScene)
			Engine.objects.Add(g);
		return g;
	}

	/// <summary>
	/// Size is in world units before scaling: SpriteRenderer.bounds multiplies it by the object's
	/// scale.
	/// </summary>
	static Sprite Art(string name, float w = 1, float h = 1) {
		return new Sprite { name = name, size = new Vector2(w, h) };
	}

	static SpriteRenderer Show(GameObject g, Sprite sprite) {
		SpriteRenderer r = g.AddComponent<SpriteRenderer>();
		r.sprite = sprite;
		return r;
	}

	static AudioClip Clip(string name, float length = .5f) {
		return new AudioClip { name = name, length = length };
	}

	static void Sound(GameObject g, string clip = "click", float length = .2f) {
		g.AddComponent<AudioSource>().clip = Clip(clip, length);
	}

	/// <summary>
	/// The radius is unscaled, since Collider2D multiplies it by localScale.x; the object is made
	/// at z 0 and scale 1.
	/// </summary>
	static GameObject Button(string name, float x, float y, Sprite sprite, float radius, bool sound = true) {
		GameObject g = Obj(name, x, y);
		Show(g, sprite);
		g.AddComponent<Collider2D>().radius = radius;
		if (sound)
			Sound(g);
		return g;
	}

	// Sets the fields named zero to nine (any case) to sprites "0" to "9", and colon to ":".
	static void Numbers(Component c) {
		// Each call makes fresh sprites. A script lacking any of these eleven fields makes
		// GetField return null and SetValue throw.
		string[] digits = { "zero", "one", "two", "three", "four", "five", "six", "seven", "eight", "nine", "colon" };
		for (int i = 0; i < digits.Length; i++)
			c.GetType().GetField(digits[i], BindingFlags.Instance | BindingFlags.Public | BindingFlags.IgnoreCase)
				.SetValue(c, Art(i < 10 ? i.ToString() : ":"));
	}

	static void Buffer() {
		Obj("Buffer").AddComponent<BufferManager>();
		GameObject music = Obj("Music");
		music.AddComponent<AudioSource>();
		BackgroundMusic tracks = music.AddComponent<BackgroundMusic>();
		// Fields aud1 to aud10 each get a 90-second clip.
		for (int i = 1; i <= 10; i++)
			typeof(BackgroundMusic).GetField("aud" + i).SetValue(tracks, Clip("track " + i, 90));
		Obj("Store").AddComponent<ManageAssets>();
	}

	static void Menu() {
		GameObject logo = Obj("Logo");
		SpriteRenderer logoRenderer = Show(logo, Art("logo", 6, 1.5f));
		logo.AddComponent<LogoLocation>();
		// Digit renderers run from x 6.5 leftward to 5, and only the first starts with a sprite;
		// HSCounter and the Play button share all four.
		SpriteRenderer[] digits = { Show(Obj("HS first", 6.5f, 3.59f), Art("0")), Show(Obj("HS second", 6, 3.59f), null),
			Show(Obj("HS third", 5.5f, 3.59f), null), Show(Obj("HS fourth", 5, 3.59f), null) };
		GameObject label = Obj("High Score");
		HSCounter counter = label.AddComponent<HSCounter>();
		counter.first = digits[0];
		counter.second = digits[1];
		counter.third = digits[2];
		counter.fourth = digits[3];
		Numbers(counter);
		label.AddComponent<HSLocation>();

		MenuPlayButton play = Button("Play", -.06f, 0, Art("play", 2.4f, 2.4f), 1.2f).AddComponent<MenuPlayButton>();
		// Button always uses z 0, so the position is set again for z -1.
		play.transform.position = new Vector3(-.06f, 0, -1);
		play.targetScale = 0;
		play.shrinkSpeed = 3;
		play.logo = logoRenderer;
		play.HS1 = digits[0];
		play.HS2 = digits[1];
		play.HS3 = digits[2];
		play.HS4 = digits[3];

		Sprite settingsArt = Art("settings", 2, 2);
		SettingsButtonToSettings settings = Button("Settings", 0, 0, settingsArt, 1).AddComponent<SettingsButtonToSettings>();
		settings.Settings = settingsArt;
		settings.Up = Art("up", 2, 2);
		Show(Obj("Settings Panel", 0, -13.68f), Art("settings panel", 8, 6)).gameObject.AddComponent<SettingsDropdown>();
		// The toggles start with no sprite.
		MusicToggle music = Button("Music Toggle", 0, -8.958f, null, .75f).AddComponent<MusicToggle>();
		music.on = Art("music on", 1.5f, 1.5f);
		music.off = Art("music off", 1.5f, 1.5f);
		SFXToggle sfx = Button("SFX Toggle", 0, -11.152f, null, .75f).AddComponent<SFXToggle>();
		sfx.on = Art("sfx on", 1.5f, 1.5f);
		sfx.off = Art("sfx off", 1.5f, 1.5f);
		// Made without the click sound.
		GameObject removeAds = Button("Remove Ads", 0, -12.908f, Art("remove ads", 3, 1), .5f, false);
		removeAds.AddComponent<MakePurchase>().donate = Art("donate", 3, 1);
		removeAds.AddComponent<RMAddsSlidein>();

		Sprite howToPlayArt = Art("how to play", 2, 2);
		HTPButtonToSettings howToPlay = Button("How To Play", 0, 0, howToPlayArt, 1).AddComponent<HTPButtonToSettings>();
		howToPlay.Back = Art("back", 2, 2);
		howToPlay.HTP = howToPlayArt;
		howToPlay.logo = logoRenderer;
		Obj("How To Play Panel", -16.25f, 0, -1).AddComponent<HTPSlidein>();
		Obj("Blue Dot", 9, 2.58f).AddComponent<BlueDotMenuSlide>();
		Obj("Red Dot", 9, -3.1f).AddComponent<RedDotMenuSlide>();
	}

	static GameObject Player() {
		// Built at scale 1, then shrunk to .15: the 5-unit sprite shows 0.75 across and the 2.5
		// radius becomes 0.375.
		GameObject player = Button("Player", 0, 0, Art("player", 5, 5), 2.5f);
		player.transform.localScale = new Vector3(.15f, .15f, 1);
		player.AddComponent<Rigidbody2D>();
		PlayerInteraction interaction = player.AddComponent<PlayerInteraction>();
		interaction.BlueUp = Clip("blue up");
		interaction.RedDown = Clip("red down");
		interaction.BlackDown = Clip("black down");
		interaction.GameOvernoise = Clip("game over");
		player.AddComponent<SimpleDrag>();
		return player;
	}

	/// <summary>
	/// The collider radius is half the sprite's size, so the circle fills the square sprite.
	/// </summary>
	static GameObject Disk(string name, float x, float y, float scale, float size, bool inScene) {
		GameObject disk = Obj(name, x, y, 0, scale, inScene);
		Show(disk, Art(name.ToLower(), size, size));
		disk.AddComponent<Collider2D>().radius = size / 2;
		return disk;
	}

	static GameObject Prefab(string name, float scale, float size) {
		GameObject disk = Disk(name, 0, 0, scale, size, false);
		disk.AddComponent<Rigidbody2D>();
		return disk;
	}

	static void Gameplay() {
		Player();
		InitiatePrefabs spawner = Obj("Spawner").AddComponent<InitiatePrefabs>();
		// All three disks come out 0.5 world units wide with radius 0.25: .1 × 5 here and 1 × .5
		// for the black one.
		spawner.blue_disk = Prefab("Blue Disk", .1f, 5);
		spawner.blue_disk.AddComponent<Movement>();
		spawner.red_disk = Prefab("Red Disk", .1f, 5);
		spawner.red_disk.AddComponent<RedMovement>();
		spawner.black_disk = Prefab("Black Disk", 1, .5f);
		spawner.black_disk.AddComponent<BlkMovement>();
		Obj("Level").AddComponent<Level>();
		Pause pause = Obj("Pause").AddComponent<Pause>();
		pause.pausedText = Obj("Paused Text");
		pause.pausedText.SetActive(false);
		pause.shade = Show(Obj("Shade"), Art("shade", 15, 10));
		// Alpha 0 leaves the shade invisible until its alpha is raised.
		pause.shade.color = new Color { r = 1, g = 1, b = 1, a = 0 };
	}

	static void GameOver() {
		GameObject score = Obj("Score");
		Sound(score);
		Scorekeeper keeper = score.AddComponent<Scorekeeper>();
		// Laid out left to right from x -2 to 2 as tens of minutes, minutes, colon, tens of
		// seconds and seconds; only Seconds starts with a sprite.
		keeper.tenMinutesObj = Show(Obj("Ten Minutes", -2), null).gameObject;
		keeper.MinutesObj = Show(Obj("Minutes", -1), null).gameObject;
		keeper.ColonObj = Show(Obj("Colon"), null).gameObject;
		keeper.tenSecondsObj = Show(Obj("Ten Seconds", 1), null).gameObject;
		keeper.SecondsObj = Show(Obj("Seconds", 2), Art("0")).gameObject;
		Numbers(keeper);
		keeper.TaDa = Clip("tada", 1);
		keeper.Click = Clip("click", .2f);
		GameObject message = Obj("Message", -3.67f, 8);
		Show(message, null);
		DropDropdown banner = message.AddComponent<DropDropdown>();
		banner.message1 = Art("message 1");
		banner.message2 = Art("message 2");
		banner.message3 = Art("message 3");
		banner.message4 = Art("message 4");
		banner.message5 = Art("message 5");
		banner.HSmessage1 = Art("high score 1");
		banner.HSmessage2 = Art("high score 2");
		banner.HSmessage3 = Art("high score 3");
		Button("Replay", 3, -3, Art("replay", 2, 2), 1).AddComponent<ReplayGame>();
		Button("Menu", -3, -3, Art("menu", 2, 2), 1).AddComponent<BacktoMenu>();
		Obj("Ads").AddComponent<CBEventListener>();
	}

	static void Tutorial() {
		GameObject player = Player();
		GameObject text = Obj("Tutorial Text", 0, 3.5f);
		Sound(text, "tada", 1);
		Show(text, null);
		TutorialTextAlign steps = text.AddComponent<TutorialTextAlign>();
		for (int i = 1; i <= 12; i++)
			typeof(TutorialTextAlign).GetField("text" + i).SetValue(steps, Art("tutorial " + i));
		// Only the Next button's collider reaches the script, and the button has no click sound.
		steps.coll = Button("Next", 6, -4, Art("next", 2, 2), 1, false).GetComponent<Collider2D>();
		steps.wd = player;
		// This blue disk has no body, so its overlap with another bodiless collider, such as the
		// Next button, is never a contact; the red disk and the player have bodies.
		Disk("Blue Disk", 9, .99f, .1f, 5, true).AddComponent<MovetoPlace>();
		GameObject red = Disk("Red Disk", -9, 0, .1f, 5, true);
		red.AddComponent<Rigidbody2D>();
		red.AddComponent<TutRedDotsAttack>().wd = player;
	}
}
