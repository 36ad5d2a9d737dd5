using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts as a fresh run of the game: no saved values, time running, the touch menu on
/// its main buttons; scenes come from the example's builders.
/// </summary>
public abstract class GameTest
{
	protected GameTest()
	{
		PlayerPrefs.DeleteAll();
		Time.timeScale = 1;
		MM.mainmenu = true;
		Scenes.Register();
	}

	protected static GameObject At(string path) => GameObject.Find(path);

	protected static void Click(params string[] paths)
	{
		foreach (string path in paths)
			Engine.Click(At(path));
	}

	protected static void Touch(string path) => Engine.Touch(At(path).GetComponent<GUITexture>());

	protected static void Enter(string a, string b) => Engine.Trigger(true, At(a), At(b));

	protected static string Text(string path) => At(path).GetComponent<TextMesh>()?.text ?? At(path).guiText.text;

	protected static Color Tint(string path) => At(path).renderer.material.color;

	protected static string SpriteOf(string path) => At(path).GetComponentInChildren<SpriteRenderer>().sprite.name;

	/// <summary>A race as the menu leaves it: the race type, the circuit and "Laps Number" saved, then the scene loaded.</summary>
	protected static void Race(string circuit, int raceType = 1, int lapsNumber = 9, bool countdown = false)
	{
		PlayerPrefs.SetInt("RaceType", raceType);
		PlayerPrefs.SetInt("Circuit", circuit[^1] - '0');
		PlayerPrefs.SetInt("Laps Number", lapsNumber);
		Engine.Load(circuit);
		if (countdown)
			Engine.Wait(3.3f);
	}
}
