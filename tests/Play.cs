using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

// The engine's state is static: the tests run one after another.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>Plays the example's scenes as a player would, from cleared preferences and game state.</summary>
public abstract class Play
{
	protected Play()
	{
		PlayerPrefs.DeleteAll();
		Engine.Quitted = false;
		Application.platform = RuntimePlatform.LinuxPlayer;
		GameConstants.selectedCarIndex = GameConstants.levelNo = GameConstants.lastLevelIndex = 0;
		Constants.LevelCount = 0;
		Constants.isGameOver = Constants.isGamePaused = false;
		AdMob._instance = null;
		AdMob.admobObject = AdMob.admobObject1 = null;
	}

	/// <summary>Opens a scene as the example does; returns what the game printed.</summary>
	protected static string Open(string scene)
	{
		return Printed(() => Program.Open(scene));
	}

	/// <summary>Typed commands (tap, key, wait, send, move, show, scene); returns what was printed.</summary>
	protected static string Run(params string[] commands)
	{
		return Printed(() => { foreach (string c in commands) Program.Run(c); });
	}

	protected static string Printed(Action action)
	{
		TextWriter console = Console.Out;
		StringWriter printed = new StringWriter();
		Console.SetOut(printed);
		try { action(); }
		finally { Console.SetOut(console); }
		return printed.ToString();
	}

	protected static GameObject Object(string name)
	{
		return Engine.All().First(g => g.name == name);
	}

	protected static bool Shown(string name)
	{
		return Object(name).activeInHierarchy;
	}

	protected static string Text(string name)
	{
		return Object(name).GetComponent<TextMesh>().text;
	}
}
