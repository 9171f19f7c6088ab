// The host's part of the scenes: the objects that each scene's scripts look up, with their
// Inspector values set in code, blank sprites, and the game's server read from stubs/server.
using System;
using System.IO;
using UnityEngine;

public static class Scenes
{
	/// <summary>A file of stubs/server as a file:// address.</summary>
	public static string Server(string file) => new Uri(Path.Combine(AppContext.BaseDirectory, "server", file)).AbsoluteUri;

	public static void Build(string scene)
	{
		// Engine.LoadLevel passes each scene name here, and the objects made below stand in for
		// the ones a scene file would hold.
		switch (scene)
		{
			case "LoadAdsApp": LoadAdsApp(); break;
			case "Intro": Intro(); break;
			case "Home": Home(); break;
			case "Laybanh": Item("Continue", ItemController.State.ChoseLevel); break;
			case "ChoseLevel": ChoseLevel(); break;
			case "Loading": Loading(); break;
			// Any other name is read as three letters followed by a level number, so "Man3" gives
			// 3. A name of three characters or fewer throws, as does one whose tail is not a
			// number.
			default: Man(int.Parse(scene.Substring(3))); break;
		}
	}

	public static void LoadAdsApp()
	{
		GameObject app = new GameObject("LoadAdsApp");
		LoadRemotePolicy policy = app.AddComponent<LoadRemotePolicy>();
		// The same policy.txt address also serves as the connection check's target below.
		policy.LinkServer = Server("policy.txt");
		policy.LinkServerForEnd = Server("policy_end.txt");
		app.AddComponent<TestConnect>().url = Server("policy.txt");
		app.AddComponent<LoadXmlImage>().LinkXml = Server("images.xml");
		LoadAdsInApp ads = app.AddComponent<LoadAdsInApp>();
		ads.bannerId = "banner-id";
		ads.interstitialId = "interstitial-id";
		ads.moreGameUrl = "market://search?q=more+games";
		GameObject music = new GameObject("Music");
		// The background music plays through the AudioSource on the same Music object.
		music.AddComponent<SoundBackground>().source = music.AddComponent<AudioSource>();
		// The two TermsOfUse buttons differ only in their fields: the one with ok set accepts, and
		// the other holds the address to read.
		Button("TermsOk").AddComponent<TermsOfUse>().ok = true;
		Button("TermsRead").AddComponent<TermsOfUse>().url = "https://example.com/terms";
	}

	public static void Intro()
	{
		GameObject jingle = new GameObject("Jingle");
		jingle.AddComponent<AudioSource>();
		jingle.AddComponent<intro>();
		Item("Continue", ItemController.State.Home);
	}

	public static void Home()
	{
		GameObject camera = MainCamera();
		// The exit dialog is handed to CameraFollow, and it starts inactive.
		camera.AddComponent<CameraFollow>().action = ExitDialog();
		SoundController sound = Button("Sound").AddComponent<SoundController>();
		sound.on = Blank("sound on");
		sound.off = Blank("sound off");
		Control("MoreGame", ButtonController.State.MoreGame);
		Control("Start", ButtonController.State.StartGame);
		GameObject promo = Button("Promo");
		XmlImage image = promo.AddComponent<XmlImage>();
		image.isFirst = true;
		image.myXmlImage = promo.GetComponent<SpriteRenderer>();
		RemoteControlPolicy privacy = new GameObject("PolicyControl").AddComponent<RemoteControlPolicy>();
		privacy.BtPrivacy = Button("Privacy");
		privacy.PopUpPolicy_destroy = new GameObject("PolicyPopup");
	}

	/// <summary>Hidden until Escape; the box drops in from y = 5.</summary>
	public static GameObject ExitDialog()
	{
		GameObject dialog = new GameObject("ExitDialog");
		GameObject box = Child("Box", dialog);
		box.transform.localPosition = new Vector3(0, 5, 0);
		StartDialog start = dialog.AddComponent<StartDialog>();
		start.sub = box;
		start.yes = Button("Yes", box);
		// Only Yes gets yes = true; the No controller keeps its default.
		start.yes.AddComponent<YesNoController>().yes = true;
		start.no = Button("No", box);
		start.no.AddComponent<YesNoController>();
		// The dialog is deactivated last, after its scripts are attached, so they get no Awake
		// until it is shown.
		dialog.SetActive(false);
		return dialog;
	}

	public static void ChoseLevel()
	{
		for (int level = 1; level <= 6; level++)
		{
			GameObject button = Button("Level" + level);
			LevelController controller = button.AddComponent<LevelController>();
			controller.level = level;
			controller.ani = button.AddComponent<Animator>();
			// Each level button holds two pictures whose index 0 is "locked" and index 1 is
			// "open".
			Picture("Frame", button, "locked", "open");
			Picture("Number", button, "locked", "open");
		}
	}

	public static void Loading()
	{
		new GameObject("Canvas");
		new GameObject("ImageLoad").AddComponent<Animator>();
		new GameObject("Loading").AddComponent<Loading>();
	}

	/// <summary>Levels 1 to 6 decorate slot N of one tier; level 7 ends with the photo.</summary>
	public static void Man(int level)
	{
		// Every level builds its own camera, because loading the level destroys the previous one.
		MainCamera();
		BanhStatus cake = Cake(level);
		// Level 7 has the cake and the end screen only, with no Pick or Next button.
		if (level == 7)
		{
			EndOfGame();
			return;
		}
		GameObject prefabs = Hidden("Prefabs");
		// Levels cycle through the tiers: 1 gives tang1, 2 gives tang2, 3 gives tang3, and 4 goes
		// back to tang1.
		GameObject tier = new[] { cake.tang1, cake.tang2, cake.tang3 }[(level - 1) % 3];
		PickItem pick = Button("Pick").AddComponent<PickItem>();
		// The slot is child level − 1 of that tier, so level 4 decorates Slot4 of tang1. Level 7
		// never gets here, so the index stays within the six slots.
		pick.obRun = tier.transform.GetChild(level - 1).gameObject;
		// For levels 1 to 6 this gives 2, 3, 1, 2, 3, 1, which always falls within the four deco
		// sprites 0 to 3 of a slot.
		pick.index = 1 + level % 3;
		// Sparkle sits under the inactive Prefabs object, so it serves as a template and is not
		// live.
		pick.effect = Child("Sparkle", prefabs);
		pick.effect.AddComponent<TimeLife>();
		pick.help = new GameObject("PickHint");
		// The Next button carries the current level.
		Control("Next", ButtonController.State.Next).level = level;
	}

	/// <summary>The cake tagged "Banh": three tiers of six slots, one for each level.</summary>
	public static BanhStatus Cake(int level)
	{
		// The "Banh" tag lets scripts find the cake by tag.
		GameObject cake = new GameObject("Banh") { tag = "Banh" };
		BanhStatus status = cake.AddComponent<BanhStatus>();
		status.Man = level;
		status.tang1 = Tier(cake, 1);
		status.tang2 = Tier(cake, 2);
		status.tang3 = Tier(cake, 3);
		return status;
	}

	static GameObject Tier(GameObject cake, int number)
	{
		GameObject tier = Child("Tang" + number, cake);
		GameObject[] slot = new GameObject[6];
		for (int i = 0; i < 6; i++)
		{
			string deco = "tier " + number + " deco ";
			// Tier 2, slot 3 gets the sprites "tier 2 deco 0" to "tier 2 deco 3", in that order.
			slot[i] = Picture("Slot" + (i + 1), tier, deco + 0, deco + 1, deco + 2, deco + 3).gameObject;
		}
		UseSubGameobject slots = tier.AddComponent<UseSubGameobject>();
		// man1 to man6 refer to Slot1 to Slot6 in order.
		slots.man1 = slot[0];
		slots.man2 = slot[1];
		slots.man3 = slot[2];
		slots.man4 = slot[3];
		slots.man5 = slot[4];
		slots.man6 = slot[5];
		return tier;
	}

	/// <summary>EndGame with its frame, then the camera button "Cam" (Capture) and the photo with its Save button.</summary>
	static void EndOfGame()
	{
		GameObject home = Control("Home", ButtonController.State.Home).gameObject;
		// Home stays hidden until the end flow opens it; several buttons below point to it.
		home.SetActive(false);
		GameObject photo = new GameObject("Photo");
		ImageControl image = photo.AddComponent<ImageControl>();
		image.duplicate = Child("Picture", photo);
		image.duplicate.AddComponent<SpriteRenderer>();
		image.shadow = Hidden("Shadow", photo);
		ButtonController save = Control("Save", ButtonController.State.SaveImage, photo);
		save.obClose = photo;
		// After a save, Home is the object opened, and it also serves as the next button and the
		// next hint.
		save.obOpen = save.nextButton = save.nextHelp = home;
		// Save is a child of the inactive photo, so it can't be tapped until the photo is shown.
		photo.SetActive(false);
		ButtonController capture = Control("Cam", ButtonController.State.Capture);
		// 80 by 48 keeps the camera's 800/480 aspect of about 1.67.
		capture.rt = new RenderTexture(80, 48, 24);
		capture.obClose = capture.nextButton = home;
		capture.obOpen = photo;
		// Cam starts inactive, so taps on it do nothing until something activates it; EndGame
		// holds it as obCam.
		capture.gameObject.SetActive(false);
		ButtonController end = Control("EndGame", ButtonController.State.EndGame);
		end.isEnd = true;
		end.menu1 = Hidden("Menu1");
		end.menu2 = Hidden("Menu2");
		end.obClose = new GameObject("Tools");
		// Tools is visible and is closed by EndGame, while Frame starts hidden and is opened by
		// it.
		end.obOpen = Hidden("Frame");
		end.obCam = capture.gameObject;
		end.nextButton = home;
	}

	public static GameObject MainCamera()
	{
		// The MainCamera tag is what Camera.main searches for.
		GameObject camera = new GameObject("Main Camera") { tag = "MainCamera" };
		camera.AddComponent<Camera>();
		camera.AddComponent<FullScreen>();
		return camera;
	}

	public static Sprite Blank(string name)
	{
		// A 1 by 1 texture is enough, since only the sprite's name is ever read back.
		Sprite sprite = Sprite.Create(new Texture2D(1, 1), new Rect(0, 0, 1, 1), new Vector2(0.5f, 0.5f));
		sprite.name = name;
		return sprite;
	}

	public static GameObject Child(string name, GameObject parent)
	{
		GameObject child = new GameObject(name);
		// A null parent leaves the object at the root.
		child.transform.parent = parent?.transform;
		return child;
	}

	/// <summary>An object that waits inactive to be shown, or a prefab's parent.</summary>
	public static GameObject Hidden(string name, GameObject parent = null)
	{
		GameObject hidden = Child(name, parent);
		hidden.SetActive(false);
		return hidden;
	}

	/// <summary>A tappable object: a sprite and a collider.</summary>
	public static GameObject Button(string name, GameObject parent = null)
	{
		GameObject button = Child(name, parent);
		button.AddComponent<SpriteRenderer>();
		// The collider is what Engine.Tap requires before it delivers a tap.
		button.AddComponent<Collider2D>();
		return button;
	}

	public static ButtonController Control(string name, ButtonController.State state, GameObject parent = null)
	{
		ButtonController control = Button(name, parent).AddComponent<ButtonController>();
		control.curentState = state;
		// Each control gets its own AudioSource on its own object.
		control.source = control.gameObject.AddComponent<AudioSource>();
		return control;
	}

	public static ItemController Item(string name, ItemController.State state)
	{
		ItemController item = Button(name).AddComponent<ItemController>();
		item.curentState = state;
		return item;
	}

	/// <summary>An image that shows one of its sprites by index.</summary>
	public static UseImageControl Picture(string name, GameObject parent, params string[] sprites)
	{
		GameObject picture = Child(name, parent);
		picture.AddComponent<SpriteRenderer>();
		UseImageControl images = picture.AddComponent<UseImageControl>();
		// The sprites keep the order of the names, so index i shows sprites[i].
		images.sprite = Array.ConvertAll(sprites, Blank);
		return images;
	}
}
