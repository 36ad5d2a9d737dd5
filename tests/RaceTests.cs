/*
 * Plays the circuit scenes by saving the menu's choices and loading a circuit. Each test then
 * drives the player car through trigger enters and exits, keys, touches and waits, and checks the
 * HUD text, rigidbody state, cameras, PlayerPrefs and the loaded level. Car reads the Checkpoints
 * lap timer on /Player3. Tests that need the AI wait out the countdown first.
 */
using UnityEngine;
using Xunit;

/// <summary>The race, scenes circuit1..3.</summary>
public class RaceTests : GameTest
{
	static Checkpoints Car => At("/Player3").GetComponent<Checkpoints>();

	static bool CameraOn(string path) => At(path).GetComponent<Camera>().enabled;

	/// <summary>
	/// Counts one crossing of the finish line by entering and then leaving its trigger.
	/// </summary>
	static void Lap()
	{
		Enter("/Player3", "/Finish");
		Engine.Trigger(false, At("/Player3"), At("/Finish"));
	}

	[Fact]
	public void Job11_Countdown()
	{
		// The waits add up from the load: at 0.2 s the label shows "3" with the car frozen, at 1.3
		// s "2", and at 2.3 s "1" with no AI yet. At 3.5 s the car is free, the countdown is gone,
		// and the AI and position are in.
		Race("circuit1");
		Engine.Wait(0.2f);
		Assert.Equal(RigidbodyConstraints.FreezeAll, At("/Player3").rigidbody.constraints);
		Assert.Equal("3", Text("/Countdown"));
		Engine.Wait(1.1f);
		Assert.Equal("2", Text("/Countdown"));
		Engine.Wait(1f);
		Assert.Equal("1", Text("/Countdown"));
		Assert.Null(At("/AI"));
		Engine.Wait(1.2f);
		Assert.Equal(RigidbodyConstraints.None, At("/Player3").rigidbody.constraints);
		Assert.Null(At("/Countdown"));
		Assert.NotNull(At("/AI/AI1"));
		Assert.NotNull(At("/Position"));
	}

	[Fact]
	public void TimeRaceHidesTheAIAndThePosition()
	{
		// A time race shows no position and never spawns the AI, even after the countdown.
		Race("circuit1", raceType: 2);
		Assert.Null(At("/Position"));
		Assert.Null(At("/PositionIGM"));
		Engine.Wait(3.3f);
		Assert.Null(At("/AI"));
		Assert.Null(At("/Position"));
		Assert.Equal(RigidbodyConstraints.None, At("/Player3").rigidbody.constraints);
	}

	[Fact]
	public void Job12_LapTiming()
	{
		Race("circuit2");
		Lap();
		Assert.Equal("Laps 1", Text("/Laps"));
		Engine.Wait(0.3f);
		Assert.NotEqual("00:00:00", Text("/Timp"));
		// Passing CP1 turns the timer red, and 3.2 s later it is white again.
		Enter("/Player3", "/CP1");
		Assert.Equal(Color.red, At("/Timp").guiText.color);
		Engine.Wait(3.2f);
		Assert.Equal(Color.white, At("/Timp").guiText.color);
		// The second crossing ends a lap of about 3.5 s (0.3 + 3.2), so tSec is checked against 3
		// to 9, and the stopwatch has just restarted.
		Enter("/Player3", "/Finish");
		Assert.Equal("Laps 2", Text("/Laps"));
		Assert.Equal(0, Car.tMin);
		Assert.InRange(Car.tSec, 3, 9);
		Assert.InRange(Car.tMili, 0, 999);
		Assert.InRange(Car.sw.ElapsedMilliseconds, 0, 100);
	}

	[Fact]
	public void Job13_FinishResultsRetryAndContinue()
	{
		// With Laps Number 2 saved, the second crossing ends the race: after one frame the results
		// camera replaces the main one, the stopwatch stops and time scale is 0.
		Race("circuit3", lapsNumber: 2);
		Lap();
		Enter("/Player3", "/Finish");
		Engine.Frame();
		Assert.True(CameraOn("/ResultsCamera"));
		Assert.False(CameraOn("/Main Camera"));
		Assert.Matches(@"^0:00:\d\d+$", Text("/inGaimMenu/Results/TimeVal"));
		Assert.Equal("4", Text("/inGaimMenu/Results/PositionVal"));
		Assert.False(Car.sw.IsRunning);
		Assert.Equal(0, Time.timeScale);
		// Retry reloads the same circuit without results; Continue returns to Meniu1 and must set
		// time scale back to 1.
		Click("/inGaimMenu/Results/Retry");
		Assert.Equal("circuit3", Application.loadedLevelName);
		Assert.Null(At("/inGaimMenu/Results"));
		Lap();
		Enter("/Player3", "/Finish");
		Engine.Frame();
		Click("/inGaimMenu/Results/Continue");
		Assert.Equal("Meniu1", Application.loadedLevelName);
		Assert.Equal(1, Time.timeScale);
	}

	[Fact]
	public void Job14_Position()
	{
		Race("circuit1", countdown: true);
		// Two AI cars reach WP3, and the player laps once before reaching it, giving "Pos. 3".
		Enter("/AI/AI1", "/Waypoints/WP3");
		Enter("/AI/AI2", "/Waypoints/WP3");
		Lap();
		Enter("/Player3", "/Waypoints/WP3");
		Assert.Equal("Pos. 3", Text("/Position"));
	}

	[Fact]
	public void PositionIsKeptWithinOneToFour()
	{
		Race("circuit1", countdown: true);
		// Five entries cycle AI1, AI2, AI3, AI1, AI2 through WP2; the text may read "Pos. 6", but
		// after a frame the stored pozitie is clamped to 4.
		for (int i = 0; i < 5; i++)
			Enter("/AI/AI" + (i % 3 + 1), "/Waypoints/WP2");
		Lap();
		Enter("/Player3", "/Waypoints/WP2");
		Assert.Equal("Pos. 6", Text("/Position"));
		Engine.Frame();
		Assert.Equal(4, At("/Player3").GetComponent<Reset>().pozitie);
		Lap();
		// In the same way, a second lap ending at WP1 shows "Pos. -2" while pozitie is clamped to
		// 1.
		Enter("/Player3", "/Waypoints/WP1");
		Assert.Equal("Pos. -2", Text("/Position"));
		Engine.Frame();
		Assert.Equal(1, At("/Player3").GetComponent<Reset>().pozitie);
	}

	[Fact]
	public void Job15_CarReset()
	{
		Race("circuit1");
		Rigidbody car = At("/Player3").rigidbody;
		Enter("/Player3", "/Waypoints/WP2");
		car.velocity = new Vector3(5, 0, 0);
		// R returns the car to the last waypoint entered, with zero velocity.
		Engine.Key(KeyCode.R);
		Assert.Equal(At("/Waypoints/WP2").transform.position, car.transform.position);
		Assert.Equal(Vector3.zero, car.velocity);
		Enter("/Player3", "/Waypoints/WP3");
		car.velocity = new Vector3(5, 0, 0);
		// Leaving /World resets the car the same way; the rotation keeps only the y and w
		// components of the waypoint's rotation.
		Engine.Trigger(false, At("/Player3"), At("/World"));
		Quaternion turn = At("/Waypoints/WP3").transform.rotation;
		Assert.Equal(At("/Waypoints/WP3").transform.position, car.transform.position);
		Assert.Equal(new Quaternion(0, turn.y, 0, turn.w), car.transform.rotation);
		Assert.Equal(Vector3.zero, car.velocity);
	}

	[Fact]
	public void ResetButtonIsBlockedForTenSecondsAfterAReset()
	{
		Race("circuit1");
		Rigidbody car = At("/Player3").rigidbody;
		// Leaving /World first resets the car to WP1 and starts a ten-second block. During it, the
		// touch and the R key leave the position and velocity unchanged; 10.1 s later the button
		// resets the car to WP4.
		Engine.Trigger(false, At("/Player3"), At("/World"));
		Enter("/Player3", "/Waypoints/WP4");
		car.velocity = new Vector3(5, 0, 0);
		Touch("/ResetButton");
		Engine.Key(KeyCode.R);
		Assert.Equal(At("/Waypoints/WP1").transform.position, car.transform.position);
		Assert.Equal(new Vector3(5, 0, 0), car.velocity);
		Engine.Wait(10.1f);
		Touch("/ResetButton");
		Assert.Equal(At("/Waypoints/WP4").transform.position, car.transform.position);
		Assert.Equal(Vector3.zero, car.velocity);
	}

	[Fact]
	public void Job16_Pause()
	{
		Race("circuit2");
		// Pausing freezes time, hides the speedometer and leaves only the in-game menu camera on.
		Touch("/PauseButton");
		Assert.Equal(0, Time.timeScale);
		Assert.Null(At("/Speedo"));
		Assert.True(CameraOn("/inGaimMenu/inGaimMenuCamera"));
		Assert.False(CameraOn("/Main Camera"));
		Assert.False(CameraOn("/Minimap"));
	}

	[Fact]
	public void Job17_InGameMenu()
	{
		Race("circuit2");
		AdmobVNTIS ad = At("/Ads").GetComponent<AdmobVNTIS>();
		Touch("/PauseButton");
		Click("/inGaimMenu/IGM/Continue");
		Assert.Equal(1, Time.timeScale);
		Assert.True(CameraOn("/Main Camera") && CameraOn("/Minimap"));
		Assert.False(CameraOn("/inGaimMenu/inGaimMenuCamera"));
		Assert.NotNull(At("/Speedo"));
		Assert.False(ad.bannerShown);
		// Opening options during the race shows the banner.
		Click("/inGaimMenu/IGM/Options");
		Assert.True(ad.bannerShown);
		// Muting in the race saves the same Music and SFX values as the main menu, and /Music is
		// then absent.
		Click("/inGaimMenu/OptionsMenu/Audio", "/inGaimMenu/AudioSet/Music", "/inGaimMenu/AudioSet/SFX");
		Assert.Equal("OFF", Text("/inGaimMenu/AudioSet/MusicSET"));
		Assert.Equal("OFF", Text("/inGaimMenu/AudioSet/SFXSET"));
		Assert.Equal(1, PlayerPrefs.GetInt("Music"));
		Assert.Equal(1, PlayerPrefs.GetInt("SFX"));
		Assert.Null(At("/Music"));
		// Tilt removes the Left and Right buttons, and Touch brings them back.
		Click("/inGaimMenu/OptionsMenu/Controls", "/inGaimMenu/ControlsSET/Tilt");
		Assert.Equal(2, PlayerPrefs.GetInt("Controls"));
		Assert.Null(At("/Left"));
		Assert.Null(At("/Right"));
		Click("/inGaimMenu/ControlsSET/Touch");
		Assert.Equal(1, PlayerPrefs.GetInt("Controls"));
		Assert.NotNull(At("/Left"));
		// On each confirm screen No returns to the in-game menu and Yes acts; leaving for the main
		// menu shows the interstitial once.
		Click("/inGaimMenu/OptionsMenu/Back", "/inGaimMenu/IGM/Restart", "/inGaimMenu/RestartOK/No");
		Assert.NotNull(At("/inGaimMenu/IGM/Restart"));
		Assert.Null(At("/inGaimMenu/RestartOK"));
		Click("/inGaimMenu/IGM/Restart", "/inGaimMenu/RestartOK/Yes");
		Assert.Equal("circuit2", Application.loadedLevelName);
		Assert.Null(At("/inGaimMenu/RestartOK"));
		AdmobVNTIS_Interstitial interstitial = At("/Ads").GetComponent<AdmobVNTIS_Interstitial>();
		Click("/inGaimMenu/IGM/Main Menu", "/inGaimMenu/MainMenuOK/No", "/inGaimMenu/IGM/Main Menu", "/inGaimMenu/MainMenuOK/Yes");
		Assert.Equal(1, interstitial.shown);
		Assert.Equal("Meniu1", Application.loadedLevelName);
	}

	[Fact]
	public void Job18_DirectionArrowPointsOnAfterEachCheckpointAndBackToTheFirst()
	{
		Race("circuit3");
		Transform arrow = At("/Player3/Arrow").transform;
		Engine.Frame();
		Quaternion first = arrow.rotation;
		// aim is the arrow's forward vector, so x/z is the slope of the line toward the target
		// checkpoint.
		Vector3 aim = arrow.rotation * new Vector3(0, 0, 1);
		Assert.True(aim.z > 0);
		Assert.Equal(0.5f, aim.x / aim.z, 3); // toward CP1 at x 10, z 20
		Enter("/Player3", "/CP1");
		Engine.Frame();
		aim = arrow.rotation * new Vector3(0, 0, 1);
		Assert.Equal(1f, aim.x / aim.z, 3); // toward CP2 at x 20, z 20
		// After CP4 the arrow points at CP1 again, matching its first rotation.
		foreach (string checkpoint in new[] { "/CP2", "/CP3", "/CP4" })
			Enter("/Player3", checkpoint);
		Engine.Frame();
		Assert.Equal(first, arrow.rotation);
	}

	[Fact]
	public void Job19_WingLift()
	{
		// Lift grows with the square of speed: 0.5 × 10² = 50 upward and 0.5 × 20² = 200, for
		// travel along x or along z.
		Race("circuit1");
		Rigidbody car = At("/Player3").rigidbody;
		car.velocity = new Vector3(10, 0, 0);
		Engine.Frame();
		Assert.Equal(new Vector3(0, 50, 0), car.force);
		car.velocity = new Vector3(0, 0, 20);
		Engine.Frame();
		Assert.Equal(new Vector3(0, 200, 0), car.force);
	}
}
