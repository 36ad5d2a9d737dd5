/*
 * Drives the Meniu1 main menu through clicks, hovers and held presses, then checks scene objects,
 * tints, sprite names, saved PlayerPrefs and the loaded level. Each test loads Meniu1 itself after
 * the base constructor has cleared saved values, so every value read back comes from that test's
 * clicks or from the scene's first-start defaults.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

/// <summary>The main menu, scene Meniu1.</summary>
public class MenuTests : GameTest
{
	[Fact]
	public void Job01_Navigation()
	{
		Engine.Load("Meniu1");
		Click("/MainMenu/New Game");
		Assert.NotNull(At("/RaceMenu"));
		Assert.Null(At("/MainMenu"));
		Click("/RaceMenu/Back", "/MainMenu/Options", "/OptionsMenu/About");
		Assert.NotNull(At("/AboutScreen/Back"));
		Assert.Null(At("/Light"));
		Click("/AboutScreen/Back");
		Assert.NotNull(At("/Light"));
		Click("/OptionsMenu/Back");
		Assert.NotNull(At("/MainMenu"));
		Assert.Null(At("/OptionsMenu"));
		// Six clicks were made above, and the camera's audio must have played exactly that many
		// times.
		Assert.Equal(6, At("/Main Camera").audio.plays);
		Assert.Equal("blueButton", SpriteOf("/MainMenu/Options"));
	}

	[Fact]
	public void HeldButtonTurnsGreenAndLeavingBeforeTheReleaseDoesNothing()
	{
		Engine.Load("Meniu1");
		// Holding over the button shows the pressed sprite, and moving the pointer off restores
		// blue before any release.
		Engine.Hover(At("/MainMenu/New Game"));
		Engine.Hold(true);
		Engine.Frame();
		Assert.Equal("greenButton", SpriteOf("/MainMenu/New Game"));
		Engine.Hover(null);
		Assert.Equal("blueButton", SpriteOf("/MainMenu/New Game"));
		// Releasing away from the button must neither switch menus nor play the click sound.
		Engine.Hold(false);
		Engine.Frame();
		Assert.NotNull(At("/MainMenu"));
		Assert.Null(At("/RaceMenu"));
		Assert.Equal(0, At("/Main Camera").audio.plays);
	}

	[Fact]
	public void Job02_MoreGamesOpensTheGamesPage()
	{
		Engine.Load("Meniu1");
		// The console is captured to read the message logged when the page opens, and it is
		// restored in finally so a failing click cannot leave it redirected.
		TextWriter console = Console.Out;
		var output = new StringWriter();
		Console.SetOut(output);
		try
		{
			Click("/MainMenu/More Games");
		}
		finally
		{
			Console.SetOut(console);
		}
		Assert.Contains("open URL http://www.moregames.example", output.ToString());
	}

	[Fact]
	public void Job03_RaceSetup()
	{
		Engine.Load("Meniu1");
		// RaceType 2 marks a time race and 1 a normal one.
		Click("/MainMenu/New Game", "/RaceMenu/Time_Race");
		Assert.Equal(2, PlayerPrefs.GetInt("RaceType"));
		Assert.Equal(Color.green, Tint("/RaceMenu/Time_Race"));
		Click("/RaceMenu/Normal_Race", "/RaceMenu/Circuit_2", "/RaceMenu/Advanced", "/RaceMenu/LapsMore", "/RaceMenu/LapsMore");
		Assert.Equal(1, PlayerPrefs.GetInt("RaceType"));
		Assert.Equal(Color.green, Tint("/RaceMenu/Normal_Race"));
		Assert.Equal(Color.white, Tint("/RaceMenu/Time_Race"));
		Assert.Equal(2, PlayerPrefs.GetInt("Circuit"));
		Assert.Equal(3, PlayerPrefs.GetInt("Difficulty"));
		Assert.Equal(Color.green, Tint("/RaceMenu/Advanced"));
		// The label shows one less than the saved count: the default 2 raised twice saves 4 and
		// shows "3", and LapsLess then saves 3 and shows "2".
		Assert.Equal("3", Text("/RaceMenu/LapsNumber"));
		Assert.Equal(4, PlayerPrefs.GetInt("Laps Number"));
		Click("/RaceMenu/LapsLess");
		Assert.Equal("2", Text("/RaceMenu/LapsNumber"));
		Assert.Equal(3, PlayerPrefs.GetInt("Laps Number"));
	}

	[Fact]
	public void LapsWrapAround()
	{
		Engine.Load("Meniu1");
		// LapsLess from the default 2 wraps to 9 saved, shown as "8", and LapsMore from 9 wraps
		// back to 2, shown as "1".
		Click("/MainMenu/New Game", "/RaceMenu/LapsLess");
		Assert.Equal("8", Text("/RaceMenu/LapsNumber"));
		Assert.Equal(9, PlayerPrefs.GetInt("Laps Number"));
		Click("/RaceMenu/LapsMore");
		Assert.Equal("1", Text("/RaceMenu/LapsNumber"));
		Assert.Equal(2, PlayerPrefs.GetInt("Laps Number"));
	}

	[Fact]
	public void Job04_RaceStartsTheSavedCircuit()
	{
		Engine.Load("Meniu1");
		// The ad components are read from the menu scene before Race loads the circuit.
		AdmobVNTIS ad = At("/Ads").GetComponent<AdmobVNTIS>();
		AdmobVNTIS_Interstitial interstitial = At("/Ads").GetComponent<AdmobVNTIS_Interstitial>();
		Click("/MainMenu/New Game", "/RaceMenu/Circuit_3", "/RaceMenu/Race");
		Assert.Equal("circuit3", Application.loadedLevelName);
		Assert.False(ad.bannerShown);
		Assert.Equal(1, interstitial.shown);
	}

	[Fact]
	public void RaceWithNoCircuitSavedStaysInTheMenu()
	{
		// After the constructor's reset no Circuit is saved, so Race must leave Meniu1 loaded.
		Engine.Load("Meniu1");
		Click("/MainMenu/New Game", "/RaceMenu/Race");
		Assert.Equal("Meniu1", Application.loadedLevelName);
		Assert.NotNull(At("/RaceMenu/Race"));
	}

	[Fact]
	public void Job05_Audio()
	{
		Engine.Load("Meniu1");
		Click("/MainMenu/Options", "/OptionsMenu/Audio");
		Assert.Equal("ON", Text("/AudioSet/MusicSET"));
		// Music and SFX save 1 for off and 2 for on; toggling Music also mutes the /Music source,
		// and a second click unmutes it.
		Click("/AudioSet/Music");
		Assert.Equal("OFF", Text("/AudioSet/MusicSET"));
		Assert.Equal(1, PlayerPrefs.GetInt("Music"));
		Assert.True(At("/Music").audio.mute);
		Click("/AudioSet/SFX");
		Assert.Equal("OFF", Text("/AudioSet/SFXSET"));
		Assert.Equal(1, PlayerPrefs.GetInt("SFX"));
		Click("/AudioSet/Music");
		Assert.Equal(2, PlayerPrefs.GetInt("Music"));
		Assert.False(At("/Music").audio.mute);
	}

	[Fact]
	public void Job06_Controls()
	{
		Engine.Load("Meniu1");
		// Controls saves 2 for Tilt and 1 for Touch.
		Click("/MainMenu/Options", "/OptionsMenu/Controls", "/ControlsSET/Tilt");
		Assert.Equal(2, PlayerPrefs.GetInt("Controls"));
		Assert.Equal(Color.green, Tint("/ControlsSET/Tilt"));
		Assert.Equal(Color.white, Tint("/ControlsSET/Touch"));
		Click("/ControlsSET/Touch");
		Assert.Equal(1, PlayerPrefs.GetInt("Controls"));
		Assert.Equal(Color.green, Tint("/ControlsSET/Touch"));
	}

	[Fact]
	public void Job07_FirstStartSavesDefaultsAndALaterStartRestores()
	{
		Engine.Load("Meniu1");
		// The first load must save these defaults, listed in key order.
		Assert.Equal(new[] { 1, 1, 2, 2, 2 }, new[] { "Controls", "Difficulty", "Music", "SFX", "Laps Number" }.Select(PlayerPrefs.GetInt));
		Click("/MainMenu/New Game", "/RaceMenu/Time_Race", "/RaceMenu/Circuit_3", "/RaceMenu/Intermediate");
		Click("/RaceMenu/Back", "/MainMenu/Options", "/OptionsMenu/Audio", "/AudioSet/SFX");
		// Loading Meniu1 again without clearing PlayerPrefs acts as a later start, and the menus
		// must restore each choice.
		Engine.Load("Meniu1");
		Click("/MainMenu/New Game");
		Assert.Equal(Color.green, Tint("/RaceMenu/Time_Race"));
		Assert.Equal(Color.green, Tint("/RaceMenu/Circuit_3"));
		Assert.Equal("greenButton", SpriteOf("/RaceMenu/Circuit_3"));
		Assert.Equal(Color.green, Tint("/RaceMenu/Intermediate"));
		Assert.Equal(Color.white, Tint("/RaceMenu/Beginner"));
		Click("/RaceMenu/Back", "/MainMenu/Options", "/OptionsMenu/Audio");
		Assert.Equal("OFF", Text("/AudioSet/SFXSET"));
		Assert.Equal("ON", Text("/AudioSet/MusicSET"));
	}

	[Fact]
	public void Job08_AdsAndTheStartEventOnALocalNetwork()
	{
		// Events is static and outlives a test, so it is emptied first; on a local area network
		// exactly one start event must be recorded.
		GoogleAnalyticsHelper.Events.Clear();
		Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
		Engine.Load("Meniu1");
		Assert.True(At("/Ads").GetComponent<AdmobVNTIS>().bannerShown);
		Assert.True(At("/Ads").GetComponent<AdmobVNTIS_Interstitial>().loaded);
		Assert.StartsWith("UA-XXXXXXXX-X: Game Start", Assert.Single(GoogleAnalyticsHelper.Events));
	}

	[Fact]
	public void NoStartEventOffALocalNetwork()
	{
		GoogleAnalyticsHelper.Events.Clear();
		// On a carrier data network no event is recorded.
		Application.internetReachability = NetworkReachability.ReachableViaCarrierDataNetwork;
		Engine.Load("Meniu1");
		Assert.Empty(GoogleAnalyticsHelper.Events);
	}
}
