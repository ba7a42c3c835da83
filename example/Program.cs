// The start: plays the engine's part for the game's scripts. It builds the scene that the code
// loads, runs frames and feeds the taps and keys that a player gives, one command a line on
// standard input: tap NAME, key Escape, wait SECONDS, send NAME METHOD [ARG], move NAME X Y Z,
// show NAME, scene NAME. Run with --android to play as an Android device.
using System;
using System.Globalization;
using System.Linq;
using UnityEngine;

public static class Program
{
	static bool loaded;

	static Program()
	{
		Engine.SceneBuilder = name =>
		{
			loaded = true;
			Console.WriteLine("== scene " + name + " ==");
			Scenes.Build(name);
		};
	}

	public static void Main(string[] args)
	{
		if (args.Contains("--android"))
			Application.platform = RuntimePlatform.Android;
		Open(args.FirstOrDefault(a => !a.StartsWith("--")) ?? "MainMenuScene");
		string line;
		while (!Engine.Quitted && (line = Console.ReadLine()) != null)
			Run(line);
	}

	/// <summary>Loads a scene and runs its first frame, so that its scripts have started.</summary>
	public static void Open(string scene)
	{
		Engine.Load(scene);
		Engine.Frame();
	}

	/// <summary>One frame; when it loads a scene, that scene's first frame too.</summary>
	static void Frame()
	{
		loaded = false;
		Engine.Frame();
		if (loaded)
			Engine.Frame();
	}

	public static void Run(string line)
	{
		string[] words = line.Split((char[])null, 4, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length == 0)
			return;
		GameObject target = words.Length > 1 ? Lookup(words[1]) : null;
		float[] numbers = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries).Skip(2).Select(Number).ToArray();
		KeyCode key;
		if (words[0] == "tap" && words.Length == 2 && target != null && target.activeInHierarchy)
		{
			Engine.Tap(target.transform.position);
			Frame();
		}
		else if (words[0] == "key" && words.Length == 2 && Enum.TryParse(words[1], out key))
		{
			Engine.Key(key);
			Frame();
		}
		else if (words[0] == "wait" && words.Length == 2 && !float.IsNaN(Number(words[1])))
		{
			for (float t = Engine.Step / 2; t < Number(words[1]); t += Engine.Step)
				Frame();
		}
		else if (words[0] == "send" && words.Length >= 3 && target != null)
			target.SendMessage(words[2], words.Length == 4 ? Argument(words[3]) : null);
		else if (words[0] == "move" && numbers.Length == 3 && !numbers.Any(float.IsNaN) && target != null)
			target.transform.position = new Vector3(numbers[0], numbers[1], numbers[2]);
		else if (words[0] == "show" && words.Length == 2 && target != null)
			Console.WriteLine(Describe(target));
		else if (words[0] == "scene" && words.Length == 2)
			Open(words[1]);
		else
			Console.WriteLine("can't read: " + line + (words.Length > 1 && (target == null || !target.activeInHierarchy) ? " (no active object " + words[1] + ")" : ""));
	}

	/// <summary>The active object of that name, else the active one of that tag, else one that is hidden.</summary>
	static GameObject Lookup(string name)
	{
		return GameObject.Find(name) ?? GameObject.FindGameObjectWithTag(name) ?? Engine.All().FirstOrDefault(g => g.name == name);
	}

	static float Number(string word)
	{
		float value;
		return float.TryParse(word, NumberStyles.Float, CultureInfo.InvariantCulture, out value) ? value : float.NaN;
	}

	static object Argument(string word)
	{
		int whole;
		bool flag;
		if (int.TryParse(word, out whole)) return whole;
		if (!float.IsNaN(Number(word))) return Number(word);
		if (bool.TryParse(word, out flag)) return flag;
		return (object)Engine.All().FirstOrDefault(g => g.name == word) ?? word;
	}

	public static string Describe(GameObject g)
	{
		TextMesh text = g.GetComponent<TextMesh>();
		AudioSource audio = g.GetComponent<AudioSource>();
		return g.name + ": " + (g.activeInHierarchy ? "shown" : "hidden") + ", position " + g.transform.position + ", scale " + g.transform.localScale
			+ (text != null ? ", text \"" + text.text + "\"" : "") + (audio != null ? ", audio " + (audio.isPlaying ? "playing" : "stopped") : "");
	}
}
