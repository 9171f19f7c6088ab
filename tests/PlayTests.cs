using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>
/// Level select, menus, hints, decorating, the end and the small parts.
/// </summary>
public class PlayTests : GameTest
{
	/// <summary>
	/// A script with a ShowObject method that counts its calls, so a fact can tell whether a
	/// ShowObject message reached the object.
	/// </summary>
	class Receiver : MonoBehaviour
	{
		public int calls;

		void ShowObject()
		{
			calls++;
		}
	}

	/// <summary>
	/// The second child (index 1) of the object named "Level" plus the number; the facts expect its
	/// sprite to be named "open" or "locked".
	/// </summary>
	static GameObject LevelPicture(int level) => GameObject.Find("Level" + level).transform.GetChild(1).gameObject;

	/// <summary>
	/// Reads the "state" integer of that level button's Animator; the facts read 1 as jumped and 0
	/// as not yet.
	/// </summary>
	static int Jumped(int level) => Find<Animator>("Level" + level).GetInteger("state");

	[Fact]
	public void New_game_opens_level_one_only_and_its_button_jumps()
	{
		// PlayerPrefs start empty, so only level 1 is expected to be open.
		Load("ChoseLevel");
		Assert.Equal("open", SpriteOf(LevelPicture(1)));
		Assert.Equal("locked", SpriteOf(LevelPicture(2)));
		Engine.Run(1);
		Assert.Equal(1, Jumped(1));
		NoErrors();
		// Level 2 is locked, so the tap is expected to leave the level select scene loaded.
		Tap("Level2");
		Assert.Equal("ChoseLevel", Application.loadedLevelName);
		// From here the fact checks only the loaded level name and the Scene key that the tap on
		// level 1 stores.
		Engine.SceneBuilder = null;
		Tap("Level1");
		Assert.Equal("Loading", Application.loadedLevelName);
		Assert.Equal(1, PlayerPrefs.GetInt("Scene"));
	}

	[Fact]
	public void Unlocked_level_buttons_jump_one_after_another()
	{
		// With Level at 3, buttons 1 to 3 are expected open and jumping one after another at about
		// one-second steps: only button 1 at 1.5 s, buttons 1 and 2 at 2.5 s, and button 3 by 3.5
		// s.
		PlayerPrefs.SetInt("Level", 3);
		Load("ChoseLevel");
		Engine.Run(1.5f);
		Assert.Equal(new[] { 1, 0, 0 }, new[] { Jumped(1), Jumped(2), Jumped(3) });
		Engine.Run(1);
		Assert.Equal(new[] { 1, 1, 0 }, new[] { Jumped(1), Jumped(2), Jumped(3) });
		Engine.Run(1);
		Assert.Equal(1, Jumped(3));
		Assert.Equal("open", SpriteOf(LevelPicture(3)));
		Assert.Equal("locked", SpriteOf(LevelPicture(4)));
		// Button 4 stays locked, and its collider is off, so it takes no taps.
		Assert.False(Find<Collider2D>("Level4").enabled);
	}

	[Fact]
	public void Menu_buttons_open_their_scenes()
	{
		Engine.SceneBuilder = null;
		// The buttons are marked kept, so they are still there after each tap loads a scene and
		// the next button can be tapped.
		Scenes.Control("Home", ButtonController.State.Home);
		Scenes.Control("Start", ButtonController.State.StartGame);
		Scenes.Item("Levels", ItemController.State.ChoseLevel);
		Scenes.Item("Back", ItemController.State.Home);
		// The Play button's valueAction 4 is the value the last assert expects under the Scene
		// key.
		Scenes.Item("Play", ItemController.State.Next).valueAction = 4;
		foreach (GameObject button in new[] { "Home", "Start", "Levels", "Back", "Play" }.Select(GameObject.Find).ToList())
		{
			UnityEngine.Object.DontDestroyOnLoad(button);
		}
		Engine.Step();
		// Each pair is a button and the scene its tap should load; for example, Start loads
		// Laybanh.
		foreach ((string button, string scene) in new[] { ("Home", "Home"), ("Start", "Laybanh"), ("Levels", "ChoseLevel"), ("Back", "Home"), ("Play", "Loading") })
		{
			Tap(button);
			Assert.Equal(scene, Application.loadedLevelName);
		}
		Assert.Equal(4, PlayerPrefs.GetInt("Scene"));
	}

	[Fact]
	public void Hint_chain_shows_the_first_hint_and_a_tap_hands_it_on()
	{
		// The first hint has isStart set. The second hint is inactive and holds a marker, a
		// position and an animation state for later.
		ItemController first = Scenes.Item("First", ItemController.State.NextHelp);
		first.isStart = true;
		ItemController second = Scenes.Item("Second", ItemController.State.RunAnimation);
		second.typeHelp = true;
		second.obHelp = new GameObject("Marker");
		second.helpPos = new Vector3(1, 2);
		second.stateAnimation = 3;
		second.gameObject.AddComponent<Animator>();
		second.gameObject.SetActive(false);
		first.nextHelp = new[] { second.gameObject };
		// By 0.3 s the starting hint is expected to have grown on y above its scale of 1.
		Engine.Run(0.3f);
		Assert.True(first.transform.localScale.y > 1);
		// Tapping the first hint should activate the second and move its marker to helpPos (1, 2).
		Tap("First");
		Assert.True(second.gameObject.activeSelf);
		Assert.Equal(new Vector3(1, 2), second.obHelp.transform.position);
		// Tapping the second hint should put its stateAnimation (3) into the Animator and hide the
		// marker.
		Tap("Second");
		Assert.Equal(3, second.GetComponent<Animator>().GetInteger("state"));
		Assert.False(second.obHelp.activeSelf);
		NoErrors();
	}

	[Fact]
	public void Multi_help_runs_the_next_state_and_steps_the_indices()
	{
		// The Animator starts at 9, so the final 0 shows the state was reset. Each of the three
		// rounds is a tap followed by an IsHelp message. After them, stateAnimation is expected at
		// 1, valueAction at 2, and both obAction objects active.
		ItemController item = Scenes.Item("Item", ItemController.State.RunAnimation);
		item.multiHelp = true;
		item.nextState = ItemController.State.ShowObject;
		item.obAction = new[] { Scenes.Hidden("A"), Scenes.Hidden("B") };
		Animator animator = item.gameObject.AddComponent<Animator>();
		animator.SetInteger("state", 9);
		Engine.Step();
		for (int tap = 0; tap < 3; tap++)
		{
			Tap("Item");
			item.gameObject.SendMessage("IsHelp");
		}
		Assert.Equal(0, animator.GetInteger("state"));
		Assert.Equal(1, item.stateAnimation);
		Assert.True(item.obAction[0].activeSelf && item.obAction[1].activeSelf);
		Assert.Equal(2, item.valueAction);
	}

	[Fact]
	public void Item_fades_then_hands_on_waits_shifts_its_texture_and_swaps_pictures()
	{
		// The item hands on to an inactive "After" hint. Its valueAction 4 is the sorting order
		// that SetOrderLayer is expected to apply.
		ItemController item = Scenes.Item("Item", ItemController.State.NextHelp);
		item.nextHelp = new[] { Scenes.Item("After", ItemController.State.NextHelp).gameObject };
		item.nextHelp[0].SetActive(false);
		item.valueAction = 4;
		ItemController waiting = Scenes.Item("Waiting", ItemController.State.NextHelp);
		// This item waits before showing "Late". The asserts below expect it hidden at 0.9 s and
		// shown by 1.1 s.
		waiting.checkWaiting = waiting.isEnd = waiting.multiHelp = true;
		waiting.stateAnimation = 1;
		waiting.obAction = new[] { Scenes.Hidden("Late") };
		ItemController nin = Scenes.Item("Nin", ItemController.State.NextHelp);
		// Six faces with calm and sad pictures. Face 2 also has an Animator at state 1, so the
		// reset to 0 by Nin can be seen.
		nin.obAction = new GameObject[6];
		for (int i = 0; i < 6; i++) nin.obAction[i] = Scenes.Picture("Face" + i, null, "calm", "sad").gameObject;
		nin.obAction[2].AddComponent<Animator>().SetInteger("state", 1);
		Engine.Step();
		item.gameObject.SendMessage("Hidden");
		// The two Catbot messages are expected to leave the texture offset at y 0.2, and Khoiphuc
		// to return it to 0.
		item.gameObject.SendMessage("Catbot");
		item.gameObject.SendMessage("Catbot");
		item.gameObject.SendMessage("SetOrderLayer");
		nin.gameObject.SendMessage("Nin");
		Assert.Equal(0.2f, item.renderer.material.mainTextureOffset.y, 4);
		Assert.Equal(4, item.renderer.sortingOrder);
		// Nin is expected to hide face 1 and to put face 2 back to its calm picture with Animator
		// state 0.
		Assert.False(nin.obAction[1].activeSelf);
		Assert.Equal("calm", SpriteOf(nin.obAction[2]));
		Assert.Equal(0, nin.obAction[2].GetComponent<Animator>().GetInteger("state"));
		item.gameObject.SendMessage("Khoiphuc");
		Assert.Equal(0, item.renderer.material.mainTextureOffset.y);
		Engine.Run(0.9f);
		Assert.False(waiting.obAction[0].activeSelf);
		Engine.Run(0.2f);
		Assert.True(waiting.obAction[0].activeSelf);
		// After Hidden, the item's alpha is still above 0 at about 1.1 s. By about 7.1 s it is
		// expected at 0, with the next hint active.
		Assert.True(item.GetComponent<SpriteRenderer>().color.a > 0);
		Engine.Run(6);
		Assert.Equal(0, item.GetComponent<SpriteRenderer>().color.a);
		Assert.True(item.nextHelp[0].activeSelf);
		NoErrors();
	}

	[Fact]
	public void Dragged_item_follows_the_pointer_snaps_back_and_drops_on_its_target()
	{
		// A camera object tagged MainCamera is set up so the drag below has a main camera.
		new GameObject("Main Camera") { tag = "MainCamera" }.AddComponent<Camera>();
		ActionController item = Scenes.Button("Item").AddComponent<ActionController>();
		item.transform.position = new Vector3(2, 1, 3);
		item.currenHelp = ActionController.TypeHelp.Keo;
		// With startHelp set, the hand hint moves between begin and end. At 0.5 s it is expected
		// strictly inside that span, and 1.5 s later back at the same x.
		item.drap = item.startHelp = true;
		item.obHelp = new GameObject("Hand");
		item.begin = new Vector3(2, 1);
		item.end = new Vector3(-2, 0);
		item.checkTag = "Cake";
		item.obNext = new[] { Scenes.Item("NextHint", ItemController.State.NextHelp).gameObject };
		GameObject target = Scenes.Button("Target");
		target.tag = "Cake";
		target.renderer.enabled = false;
		Engine.Run(0.5f);
		float slide = item.obHelp.transform.position.x;
		Assert.InRange(slide, -1.9f, 1.9f);
		Engine.Run(1.5f);
		Assert.Equal(slide, item.obHelp.transform.position.x, 3);

		item.gameObject.SendMessage("OnMouseDown");
		// The test expects the item to follow this pointer to world (1, 0) and to keep its own z
		// of 3.
		Input.mousePosition = new Vector3(448, 240);
		Engine.Step();
		Assert.Equal(new Vector3(1, 0, 3), item.transform.position);
		// Releasing away from any target should put the item back where the drag began.
		item.gameObject.SendMessage("OnMouseUp");
		Assert.Equal(new Vector3(2, 1, 3), item.transform.position);
		// The target's tag matches checkTag "Cake". The drop hides the item and the hand, shows
		// the target's renderer and sets checkHelp on the next hint.
		item.gameObject.SendMessage("OnTriggerEnter2D", target.collider2D);
		Assert.False(item.gameObject.activeSelf);
		Assert.False(item.obHelp.activeSelf);
		Assert.True(target.renderer.enabled);
		Assert.True(item.obNext[0].GetComponent<ItemController>().checkHelp);
	}

	[Fact]
	public void Action_tap_runs_its_state_and_a_drop_needs_the_checked_tag()
	{
		// The tap item runs ShowObject on its own object, which the Receiver counts once, and its
		// collider is expected to be off afterwards. The drag item ignores the tap.
		ActionController tap = Scenes.Button("Tap").AddComponent<ActionController>();
		tap.curentState = ActionController.State.ShowObject;
		Receiver receiver = tap.gameObject.AddComponent<Receiver>();
		ActionController drag = Scenes.Button("Drag").AddComponent<ActionController>();
		drag.currenHelp = ActionController.TypeHelp.Keo;
		drag.curentState = ActionController.State.ShowObject;
		drag.gameObject.AddComponent<Receiver>();
		drag.checkTag = "Cake";
		drag.obHelp = new GameObject("Hand");
		Engine.Step();
		Tap("Tap");
		Tap("Drag");
		Assert.Equal(1, receiver.calls);
		Assert.False(tap.collider2D.enabled);
		Assert.Equal(0, drag.GetComponent<Receiver>().calls);
		// "Spoon" keeps the default tag, not "Cake", so the drop is expected to change nothing.
		drag.gameObject.SendMessage("OnTriggerEnter2D", Scenes.Button("Spoon").collider2D);
		Assert.True(drag.gameObject.activeSelf);
		Assert.True(drag.obHelp.activeSelf);
	}

	[Fact]
	public void Pick_applies_its_index_spawns_the_effect_and_hides_the_hint()
	{
		// Index 2 is expected to select the third picture, "c".
		UseImageControl slot = Scenes.Picture("Slot", null, "a", "b", "c");
		PickItem pick = Scenes.Button("Pick").AddComponent<PickItem>();
		pick.obRun = slot.gameObject;
		pick.index = 2;
		// The effect sits under a hidden parent, and Shown uses GameObject.Find, which skips
		// objects inactive in the hierarchy. Shown("Sparkle") is therefore true only for a spawned
		// copy, which TimeLife is expected to remove by 1.6 s.
		pick.effect = Scenes.Child("Sparkle", Scenes.Hidden("Prefabs"));
		pick.effect.AddComponent<TimeLife>();
		pick.help = new GameObject("Hint");
		Engine.Step();
		Tap("Pick");
		Assert.Equal("c", SpriteOf(slot.gameObject));
		Assert.True(Shown("Sparkle"));
		Assert.False(pick.help.activeSelf);
		Engine.Run(1.6f);
		Assert.False(Shown("Sparkle"));
	}

	[Fact]
	public void Decoration_reaches_every_sub_clears_applies_next_frame_and_fades()
	{
		// A pick on NenController should reach every sub: both get picture "b" and both glows turn
		// active.
		NenController nen = new GameObject("Nen").AddComponent<NenController>();
		nen.sub = new[] { Scenes.Picture("Sub1", null, "a", "b").gameObject, Scenes.Picture("Sub2", null, "a", "b").gameObject };
		nen.effect = new[] { Scenes.Hidden("Glow1"), Scenes.Hidden("Glow2") };
		PickItem pick = Scenes.Button("Pick").AddComponent<PickItem>();
		pick.obRun = nen.gameObject;
		pick.index = 1;
		pick.effect = Scenes.Child("Sparkle", Scenes.Hidden("Prefabs"));
		Engine.Step();
		Tap("Pick");
		Assert.Equal(new[] { "b", "b" }, nen.sub.Select(SpriteOf));
		Assert.True(nen.effect.All(effect => effect.activeSelf));
		// Show(-1) is expected to clear the sprite to null.
		nen.sub[0].GetComponent<UseImageControl>().Show(-1);
		Assert.Null(SpriteOf(nen.sub[0]));
		// SetIndex is expected to apply only on the next frame, so "b" stays until the Step.
		nen.sub[1].GetComponent<UseImageControl>().SetIndex(0);
		Assert.Equal("b", SpriteOf(nen.sub[1]));
		Engine.Step();
		Assert.Equal("a", SpriteOf(nen.sub[1]));
		nen.sub[1].SendMessage("Hidden");
		// One second after Hidden, the alpha is expected between 0.8 and 0.9, so the fade is still
		// under way.
		Engine.Run(1);
		Assert.InRange(nen.sub[1].GetComponent<SpriteRenderer>().color.a, 0.8f, 0.9f);
	}

	[Fact]
	public void Next_saves_the_choices_and_the_next_cake_shows_them()
	{
		// Boot loads the first scene and runs half a second. Next on Man1 should store Scene 2 and
		// load Man2.
		Boot();
		Load("Man1");
		Tap("Pick");
		Tap("Next");
		Assert.Equal("Man2", Application.loadedLevelName);
		Assert.Equal(2, PlayerPrefs.GetInt("Scene"));
		Engine.Step();
		// After one frame, the first child of Tang1 shows the decoration chosen on Man1.
		Assert.Equal("tier 1 deco 2", SpriteOf(GameObject.Find("Tang1").transform.GetChild(0).gameObject));
		Tap("Pick");
		Tap("Next");
		// Next on Man2 is expected to go to Loading with Scene 3.
		Assert.Equal("Loading", Application.loadedLevelName);
		Assert.Equal(3, PlayerPrefs.GetInt("Scene"));
	}

	[Fact]
	public void Character_cries_then_laughs_when_an_item_says_so_then_calms()
	{
		GameObject tears = Scenes.Hidden("Tears");
		UseImageControl face = Scenes.Picture("Face", null, "calm", "crying");
		Animator animator = face.gameObject.AddComponent<Animator>();
		CharacterController character = new GameObject("Kid").AddComponent<CharacterController>();
		// Starting in state Khoc should play the khoc clip, show the tears, switch the face to
		// "crying" and set its Animator to 1.
		character.curentState = CharacterController.State.Khoc;
		character.khoc = character.gameObject.AddComponent<AudioSource>();
		character.cuoi = character.gameObject.AddComponent<AudioSource>();
		character.obKhoc = new[] { tears, face.gameObject };
		ItemController joke = Scenes.Item("Joke", ItemController.State.NextHelp);
		joke.obAction = new[] { character.gameObject };
		Engine.Step();
		Assert.True(character.khoc.isPlaying && tears.activeSelf);
		Assert.Equal("crying", SpriteOf(face.gameObject));
		Assert.Equal(1, animator.GetInteger("state"));
		// The Cuoi message sent to the joke item is expected to reach the character listed in its
		// obAction. It swaps to the cuoi clip, hides the tears and calms the face.
		joke.gameObject.SendMessage("Cuoi");
		Assert.True(character.cuoi.isPlaying && !character.khoc.isPlaying && !tears.activeSelf);
		Assert.Equal("calm", SpriteOf(face.gameObject));
		Assert.Equal(0, animator.GetInteger("state"));
		character.gameObject.SendMessage("Binhthuong");
		Assert.False(character.cuoi.isPlaying);
	}

	[Fact]
	public void End_slides_the_cake_down_and_the_photo_is_saved_as_a_png()
	{
		// The saved photo is looked for in this folder. Only a file written since a second before
		// the test counts, so older saves don't match.
		Directory.CreateDirectory("/mnt/sdcard");
		DateTime begun = DateTime.UtcNow.AddSeconds(-1);
		Boot();
		Load("Man7");
		Tap("EndGame");
		// The last log line starting with "[ad]" should report the banner hidden, and the camera's
		// FullScreen should have its banner off.
		Assert.StartsWith("[ad] banner hidden", LastAd());
		Assert.False(Find<FullScreen>("Main Camera").EnableBanner);
		Assert.True(Shown("Menu1") && Shown("Menu2") && !Shown("Cam") && !Shown("Tools"));
		// The Cam button is expected only after the cake has slid down, by 2 s, to about (-0.11,
		// -0.94).
		Engine.Run(2);
		Assert.True(Shown("Cam"));
		Assert.Equal(-0.11f, GameObject.Find("Banh").transform.position.x, 3);
		Assert.Equal(-0.94f, GameObject.Find("Banh").transform.position.y, 3);
		Assert.True(Shown("Home"));
		Tap("Cam");
		// The photo taken by Cam is expected to be 80 pixels wide. Shadow is shown and Home hidden
		// while it is up.
		Assert.Equal(80, Find<SpriteRenderer>("Picture").sprite.texture.width);
		Assert.True(Shown("Shadow") && !Shown("Home"));
		Tap("Save");
		FileInfo saved = new DirectoryInfo("/mnt/sdcard").GetFiles("Bride Wedding Cake_*.png").Single(file => file.LastWriteTimeUtc >= begun);
		// The first four bytes of a PNG file are 0x89 followed by the letters P, N and G.
		Assert.Equal(new byte[] { 0x89, (byte)'P', (byte)'N', (byte)'G' }, File.ReadAllBytes(saved.FullName).Take(4));
		Assert.False(Shown("Photo"));
		Assert.True(Find<ButtonController>("Home").help);
		saved.Delete();
	}

	[Fact]
	public void Offline_end_keeps_the_menus_hidden_and_state_buttons_swap_the_panels()
	{
		// The Boot hook points TestConnect at a URL for "missing.txt" before the start runs. With
		// that, the end keeps Menu1 hidden and the banner enabled.
		Boot(app => app.GetComponent<TestConnect>().url = Scenes.Server("missing.txt"));
		Load("Man7");
		Tap("EndGame");
		Assert.False(Shown("Menu1"));
		Assert.True(Find<FullScreen>("Main Camera").EnableBanner);
		ButtonController next = Scenes.Control("NextState", ButtonController.State.NextState);
		next.source.clip = new AudioClip { name = "click" };
		next.obClose = new GameObject("Before");
		next.obOpen = Scenes.Hidden("After");
		next.nextButton = Scenes.Control("Continue", ButtonController.State.Close).gameObject;
		next.nextButton.SetActive(false);
		ButtonController close = next.nextButton.GetComponent<ButtonController>();
		close.obClose = next.obOpen;
		close.obOpen = next.obClose;
		close.nextButton = close.nextHelp = Scenes.Control("Hint", ButtonController.State.Home).gameObject;
		Engine.Step();
		Tap("NextState");
		// NextState is expected to close "Before", open "After", show its Continue button and hide
		// itself.
		Assert.True(!next.obClose.activeSelf && next.obOpen.activeSelf && close.gameObject.activeSelf && !next.gameObject.activeSelf);
		// Continue is a Close button whose panels are the reverse of NextState's, so its tap swaps
		// them back and sets help on Hint.
		Tap("Continue");
		Assert.True(next.obClose.activeSelf && !next.obOpen.activeSelf);
		Assert.True(close.nextHelp.GetComponent<ButtonController>().help);
	}

	[Fact]
	public void Escape_opens_the_dialog_the_box_bounces_in_no_closes_yes_quits()
	{
		Boot();
		Load("Home");
		// The Home camera's aspect is expected to be 5/3.
		Assert.Equal(1.6666666f, Camera.main.aspect);
		// CameraFollow.action is the quit dialog, and its first child is the box that moves in.
		GameObject dialog = Find<CameraFollow>("Main Camera").action;
		Transform box = dialog.transform.GetChild(0);
		Engine.PressKey(KeyCode.Escape);
		// After 1.2 s the box should have reached y 0. No hides the dialog and puts the box back
		// at y 5.
		Engine.Run(1.2f);
		Assert.True(dialog.activeSelf);
		Assert.Equal(0, box.localPosition.y, 3);
		Tap("No");
		Assert.False(dialog.activeSelf);
		Assert.Equal(5, box.localPosition.y);
		Engine.PressKey(KeyCode.Escape);
		Engine.Run(0.3f);
		// At 0.3 s the box is expected between y 5 and y 0, still on its way in.
		Assert.InRange(box.localPosition.y, 0.1f, 4.9f);
		Tap("Yes");
		Assert.True(Engine.QuitCalled);

		// This DialogController starts at y -5 with a one-second move. After one frame it should
		// be slightly up, and after one more second at 0.
		DialogController slide = new GameObject("Slide").AddComponent<DialogController>();
		slide.begin = new Vector3(0, -5);
		slide.timeMove = 1;
		Engine.Step();
		Assert.InRange(slide.transform.position.y, -4.9f, -4);
		Engine.Run(1);
		Assert.Equal(0, slide.transform.position.y, 3);
	}

	[Fact]
	public void Waiting_screen_moves_level_two_on_and_opens_its_scene()
	{
		Engine.SceneBuilder = null;
		PlayerPrefs.SetInt("Level", 2);
		WaitingControl waiting = new GameObject("Waiting").AddComponent<WaitingControl>();
		waiting.time = 1;
		waiting.nameScene = "Man3";
		// By 0.9 s Level is expected to have moved from 2 to 3 and Scene to be 3. No scene is
		// loaded yet, so the name is still null. Man3 loads by 1.1 s, after the one-second wait.
		Engine.Run(0.9f);
		Assert.Equal(3, PlayerPrefs.GetInt("Level"));
		Assert.Equal(3, PlayerPrefs.GetInt("Scene"));
		Assert.Null(Application.loadedLevelName);
		Engine.Run(0.2f);
		Assert.Equal("Man3", Application.loadedLevelName);
	}

	[Fact]
	public void Sorting_layer_list_term_and_one_random_clip()
	{
		GameObject layer = new GameObject("Layer");
		layer.AddComponent<SpriteRenderer>();
		layer.AddComponent<SortingLayer>();
		ListTerm term = new GameObject("Term").AddComponent<ListTerm>();
		term.gameObject.AddComponent<SpriteRenderer>();
		term.list = new[] { Scenes.Blank("a"), Scenes.Blank("b") };
		term.index = 1;
		GameObject sound = new GameObject("Sound");
		AudioSource source = sound.AddComponent<AudioSource>();
		source.loop = true;
		UseSubMusic music = sound.AddComponent<UseSubMusic>();
		music.clips = Enumerable.Range(0, 8).Select(i => new AudioClip { name = "clip" + i }).ToArray();
		Engine.Step();
		// SortingLayer is expected to set order 5, and ListTerm with index 1 the picture "b".
		Assert.Equal(5, layer.renderer.sortingOrder);
		Assert.Equal("b", SpriteOf(term.gameObject));
		Assert.Contains(source.clip, music.clips);
		// UseSubMusic should pick one of the eight clips, turn looping off and play it. By 2 s the
		// Sound object is no longer found.
		Assert.True(source.isPlaying && !source.loop);
		Engine.Run(2);
		Assert.False(Shown("Sound"));
	}
}
