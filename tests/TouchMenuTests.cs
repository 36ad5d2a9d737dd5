/*
 * Touches GUITexture buttons in the meniu and newGame scenes, then checks which ones are enabled,
 * their texture names and the loaded level. Shown reads a button's enabled flag.
 */
using UnityEngine;
using Xunit;

/// <summary>The older touch menu, scene meniu, and the circuit picker, scene newGame.</summary>
public class TouchMenuTests : GameTest
{
	static bool Shown(string path) => At(path).GetComponent<GUITexture>().enabled;

	[Fact]
	public void Job09_OptionsOverlayAndNewGame()
	{
		Engine.Load("meniu");
		// The overlay hides every main button, Help included, and closing it shows them again.
		Touch("/Options");
		Touch("/Help");
		Assert.True(Shown("/OptionsBackGround") && Shown("/CloseOptions") && At("/OptionsTitle").guiText.enabled);
		Assert.False(Shown("/NewGame") || Shown("/Options") || Shown("/MoreGames") || Shown("/Help"));
		Touch("/CloseOptions");
		Touch("/Help");
		Assert.True(Shown("/NewGame") && Shown("/Options"));
		Assert.False(Shown("/CloseOptions"));
		Touch("/NewGame");
		Assert.Equal("newGame", Application.loadedLevelName);
	}

	[Fact]
	public void Job10_CircuitPicker()
	{
		Engine.Load("newGame");
		foreach (int picked in new[] { 1, 2, 3 })
		{
			// Each tap gives the picked circuit its _i texture and the others _n, and plays the
			// picked circuit's sound once.
			Touch("/Circuit" + picked);
			for (int circuit = 1; circuit <= 3; circuit++)
				Assert.Equal($"circuit{circuit}_{(circuit == picked ? 'i' : 'n')}", At("/Circuit" + circuit).GetComponent<GUITexture>().texture.name);
			Assert.Equal(1, At("/Circuit" + picked).audio.plays);
		}
		Touch("/Circuit2");
		Touch("/Start");
		Assert.Equal("circuit2", Application.loadedLevelName);
		Engine.Load("newGame");
		Touch("/Back");
		Assert.Equal("meniu", Application.loadedLevelName);
		Assert.True(Shown("/NewGame"));
		Assert.False(Shown("/CloseOptions"));
	}

	[Fact]
	public void StartWithNoCircuitPickedStays()
	{
		Engine.Load("newGame");
		Touch("/Start");
		Assert.Equal("newGame", Application.loadedLevelName);
	}
}
