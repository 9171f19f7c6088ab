using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine stand-in and the game's classes keep static state: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from an empty scene and empty PlayerPrefs, with the example's scenes.
/// </summary>
public abstract class GameTest
{
	protected GameTest()
	{
		Engine.Reset(Scenes.Build);
	}

	/// <summary>The first scene, with a change to its Inspector values, until the start policy is in.</summary>
	protected static void Boot(Action<GameObject> inspector = null)
	{
		Engine.LoadLevel("LoadAdsApp");
		inspector?.Invoke(GameObject.Find("LoadAdsApp"));
		Engine.Run(0.5f);
	}

	/// <summary>A policy reply served from a file of its own.</summary>
	protected static string Reply(string text)
	{
		string file = Path.GetTempFileName();
		File.WriteAllText(file, text);
		return new Uri(file).AbsoluteUri;
	}

	protected static void Load(string scene)
	{
		Engine.LoadLevel(scene);
		Engine.Step();
	}

	protected static void Tap(string name)
	{
		Engine.Tap(GameObject.Find(name));
		Engine.Step();
	}

	protected static T Find<T>(string name) where T : class => GameObject.Find(name).GetComponent<T>();

	protected static bool Shown(string name) => GameObject.Find(name) != null;

	protected static string SpriteOf(GameObject target) => target.GetComponent<SpriteRenderer>().sprite?.name;

	protected static string LastAd() => Engine.Log.LastOrDefault(line => line.StartsWith("[ad]"));

	protected static void NoErrors()
	{
		Assert.DoesNotContain(Engine.Log, line => line.StartsWith("Error"));
	}
}
