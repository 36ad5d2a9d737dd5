// The host's part that Unity would play: loads the first scene, then reads one command a line from
// standard input and turns it into input, frames and a view of the scene's objects.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using UnityEngine;

public static class Program
{
	public static void Main(string[] args)
	{
		Scenes.Register();
		// With no argument the first scene is Meniu1, the main menu.
		Engine.Load(args.Length > 0 ? args[0] : "Meniu1");
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			// Blank or all-space lines give no words and are skipped. The rest keeps its inner
			// spaces, so "click /MainMenu/New Game" can name a path with a space in it.
			string[] words = line.Split(' ', StringSplitOptions.RemoveEmptyEntries);
			if (words.Length > 0)
				Run(words, line.Trim().Substring(words[0].Length).Trim());
		}
	}

	static void Run(string[] words, string rest)
	{
		switch (words[0])
		{
			case "click":
				if (Find(rest) is GameObject clicked)
					Engine.Click(clicked);
				break;
			case "touch":
				if (Find(rest) is GameObject touched)
				{
					if (touched.GetComponent<GUITexture>() is GUITexture element)
						Engine.Touch(element);
					else
						Console.WriteLine("no GUITexture at " + rest);
				}
				break;
			case "key":
				if (Enum.TryParse(rest, out KeyCode key))
					Engine.Key(key);
				else
					Console.WriteLine("unknown key " + rest);
				break;
			case "enter":
			case "exit":
				// The two paths are split on spaces, so enter and exit cannot name objects with
				// spaces in their names.
				if (words.Length != 3)
					Console.WriteLine(words[0] + " takes two paths without spaces");
				else if (Find(words[1]) is GameObject a && Find(words[2]) is GameObject b)
					Engine.Trigger(words[0] == "enter", a, b);
				break;
			case "velocity":
				// The path is built before the length check. Skip and SkipLast on a short array
				// just give an empty path. It is every word between the command and the last
				// three, rejoined with single spaces.
				string path = string.Join(' ', words.Skip(1).SkipLast(3));
				if (words.Length < 5)
					Console.WriteLine("velocity takes a path and three numbers");
				else if (Number(words[^3]) is float x && Number(words[^2]) is float y && Number(words[^1]) is float z && Find(path) is GameObject moved)
				{
					if (moved.rigidbody != null)
						moved.rigidbody.velocity = new Vector3(x, y, z);
					else
						Console.WriteLine("no Rigidbody at " + path);
				}
				break;
			case "wait":
				if (Number(rest) is float seconds)
					Engine.Wait(seconds);
				break;
			case "load":
				Engine.Load(rest);
				break;
			case "show":
				Show(rest);
				break;
			case "prefs":
				// Prints an empty line when no preferences file exists in the working folder.
				Console.WriteLine(File.Exists("PlayerPrefs.txt") ? File.ReadAllText("PlayerPrefs.txt").TrimEnd() : "");
				break;
			default:
				Console.WriteLine("unknown command " + words[0]);
				break;
		}
	}

	static GameObject Find(string path)
	{
		GameObject found = GameObject.Find(path);
		// Callers treat null as a reason to skip the command, and the message is already printed.
		if (found == null)
			Console.WriteLine("no active object at " + path);
		return found;
	}

	static float? Number(string text)
	{
		// Invariant culture, so "1.5" reads the same under any machine locale.
		if (float.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out float value))
			return value;
		Console.WriteLine("bad number " + text);
		return null;
	}

	/// <summary>The level, the time scale, then each object under the path (all of them with none), one a line.</summary>
	static void Show(string path)
	{
		Console.WriteLine($"level {Application.loadedLevelName}, timeScale {Time.timeScale}");
		var shown = Engine.Objects.Select(o => (o, path: Engine.PathOf(o)))
			.Where(p => path == "" || p.path == path || p.path.StartsWith(path + "/")).ToList();
		foreach (var (o, objectPath) in shown)
		{
			var parts = new List<string> { objectPath + (o.activeSelf ? "" : " inactive") };
			// Components that describe themselves as empty are dropped, such as a Transform at the
			// origin with no turn.
			parts.AddRange(o.GetComponents<Component>().Select(Describe).Where(d => !string.IsNullOrEmpty(d)));
			Console.WriteLine(string.Join("; ", parts));
		}
		if (shown.Count == 0)
			Console.WriteLine("nothing at " + path);
	}

	static string On(Behaviour b) => b.enabled ? "on" : "off";

	/// <summary>
	/// Cases are tried in order. A component matching none shows only its type name.
	/// </summary>
	static string Describe(Component c) => c switch
	{
		Transform t => string.Join(" ", new[] {
			t.position.sqrMagnitude != 0 ? "position " + t.position : "",
			t.rotation.Equals(Quaternion.identity) ? "" : "rotation " + t.rotation }).Trim(),
		GUIText text => $"text \"{text.text}\" {text.color} {On(text)}",
		TextMesh mesh => $"text \"{mesh.text}\" {mesh.color}",
		SpriteRenderer sprite => "sprite " + sprite.sprite?.name,
		Renderer renderer => "material " + renderer.material.color,
		GUITexture element => $"texture {element.texture?.name ?? "none"} {element.color} {On(element)}",
		Camera camera => "camera " + On(camera),
		Light light => "light " + On(light),
		AudioSource source => $"plays {source.plays}" + (source.mute ? " muted" : ""),
		Rigidbody body => $"velocity {body.velocity} constraints {body.constraints} force {body.force}",
		AdmobVNTIS ad => "banner " + (ad.bannerShown ? "shown" : "hidden"),
		AdmobVNTIS_Interstitial ad => $"interstitial {(ad.loaded ? "loaded" : "none loaded")}, shown {ad.shown}",
		_ => c.GetType().Name,
	};
}
