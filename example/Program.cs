// The start: plays one round of the game on the engine stand-in and prints what a player would see.
using System;
using System.IO;
using System.Linq;
using UnityEngine;

// The final check lists PNG files in /mnt/sdcard, and DirectoryInfo.GetFiles throws on a missing
// directory, so the folder is created before anything runs, even if no save ever writes there.
Directory.CreateDirectory("/mnt/sdcard");
// Marks the start of the run so that only PNGs written during it count as saved; the check allows
// one second of slack before this time.
DateTime begun = DateTime.Now;
// Clears all engine state and makes Scenes.Build the builder that every level load calls.
Engine.Reset(Scenes.Build);
// Only tagged lines such as "[scene]" or "[ad]", and errors, reach the console, each cut to its
// first line so stack traces stay out; Engine.Log still keeps every line in full.
Engine.Logged = line => { if (line.StartsWith("[") || line.StartsWith("Error")) Console.WriteLine(line.Split('\n')[0]); };

Engine.LoadLevel("LoadAdsApp");
// Four seconds is 120 frames of 1/30 s, which gives the startup coroutines time to finish before
// the policy fields are read.
Engine.Run(4);
LoadRemotePolicy policy = GameObject.Find("LoadAdsApp").GetComponent<LoadRemotePolicy>();
Console.WriteLine($"policy: privacy button {policy.BtPrivacyShow}, popup {policy.PolicyShow}, case {policy.caseToUse}, showTime {policy.showTime}, loadTime {policy.loadTime}");
Tap("TermsOk");
Engine.Run(1.5f);
Console.WriteLine("jingle playing: " + GameObject.Find("Jingle").GetComponent<AudioSource>().isPlaying);
Tap("Continue");
Console.WriteLine($"privacy button shown: {GameObject.Find("Privacy") != null}; promo shown: {GameObject.Find("Promo") != null}");
// The key counts as down during the next Step only, which the following Run provides.
Engine.PressKey(KeyCode.Escape);
Engine.Run(1.5f);
Console.WriteLine("exit dialog open, box at " + GameObject.Find("Box").transform.localPosition);
Tap("No");
Console.WriteLine("exit dialog open: " + (GameObject.Find("ExitDialog") != null));
Tap("Sound");
Console.WriteLine("sound off, music playing: " + GameObject.Find("Music").GetComponent<AudioSource>().isPlaying);
Tap("Sound");
Console.WriteLine("sound on, music playing: " + GameObject.Find("Music").GetComponent<AudioSource>().isPlaying);
Tap("MoreGame");
GameObject.Find("Promo").SendMessage("gotoLink");
Engine.Step();
Tap("Start");
Tap("Continue");
Tap("Level1");
Engine.Run(5);
for (int level = 1; level <= 6; level++)
{
	Tap("Pick");
	Tap("Next");
	if (level % 2 == 0) Engine.Run(5);
}
foreach (string tier in new[] { "Tang1", "Tang2", "Tang3" })
{
	Transform slots = GameObject.Find(tier).transform;
	// Each slot shows one of its four blank sprites, named "tier N deco K", so the printed names
	// show which decoration index each slot ended on.
	Console.WriteLine(tier + ": " + string.Join(", ", Enumerable.Range(0, 6).Select(i => slots.GetChild(i).GetComponent<SpriteRenderer>().sprite.name)));
}
Tap("EndGame");
Engine.Run(2);
Tap("Cam");
Tap("Save");
string saved = new DirectoryInfo("/mnt/sdcard").GetFiles("*.png").Where(f => f.LastWriteTime >= begun.AddSeconds(-1)).Select(f => f.FullName).LastOrDefault();
Console.WriteLine("saved: " + saved);
// Exit code 1 when any logged line is an error or no new PNG was found, otherwise 0.
return Engine.Log.Any(line => line.StartsWith("Error")) || saved == null ? 1 : 0;

// A tap on the named object, then half a second of play.
static void Tap(string name)
{
	Console.WriteLine("tap " + name);
	// Engine.Tap does nothing if the object is inactive or lacks an enabled Collider2D, so a tap
	// on a hidden button is silently lost.
	Engine.Tap(GameObject.Find(name));
	// Half a second is 15 frames.
	Engine.Run(0.5f);
}
