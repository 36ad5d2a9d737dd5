// Stand-in for the Unity engine (not the real engine): input, time, saved settings and the
// application. Input state is set by Engine; PlayerPrefs lives in PlayerPrefs.txt in the working folder.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net.NetworkInformation;

namespace UnityEngine
{
	public static class Input
	{
		internal static bool fire1, fire1Up;
		internal static readonly HashSet<KeyCode> keys = new HashSet<KeyCode>();
		public static Touch[] touches { get; internal set; } = new Touch[0];
		public static int touchCount => touches.Length;
		public static bool multiTouchEnabled { get; set; }
		public static bool GetButton(string buttonName) => buttonName == "Fire1" && fire1;
		public static bool GetButtonUp(string buttonName) => buttonName == "Fire1" && fire1Up;
		public static bool GetKey(KeyCode key) => keys.Contains(key);
	}

	public static class Time
	{
		/// <summary>Real seconds since the previous frame, at most 0.1, times timeScale.</summary>
		public static float deltaTime { get; internal set; }
		public static float timeScale { get; set; } = 1;
	}

	public static class PlayerPrefs
	{
		private const string File = "PlayerPrefs.txt";
		private static Dictionary<string, int> values;

		private static Dictionary<string, int> Values => values ??= System.IO.File.Exists(File)
			? System.IO.File.ReadAllLines(File).Select(l => l.Split('=', 2)).Where(p => p.Length == 2)
				.ToDictionary(p => p[0], p => int.Parse(p[1]))
			: new Dictionary<string, int>();

		public static int GetInt(string key) => Values.TryGetValue(key, out int value) ? value : 0;

		public static void SetInt(string key, int value)
		{
			Values[key] = value;
			Save();
		}

		public static void DeleteAll()
		{
			Values.Clear();
			Save();
		}

		private static void Save() => System.IO.File.WriteAllLines(File, values.Select(p => p.Key + "=" + p.Value));
	}

	public static class Application
	{
		public static string loadedLevelName { get; internal set; }

		/// <summary>Settable by the host; at first, a local network when an interface other than loopback is up.</summary>
		public static NetworkReachability internetReachability { get; set; } =
			NetworkInterface.GetAllNetworkInterfaces().Any(n => n.OperationalStatus == OperationalStatus.Up
				&& n.NetworkInterfaceType != NetworkInterfaceType.Loopback)
				? NetworkReachability.ReachableViaLocalAreaNetwork : NetworkReachability.NotReachable;

		/// <summary>The scene is loaded at the end of the frame.</summary>
		public static void LoadLevel(string name) { Engine.pendingLevel = name; }

		/// <summary>There is no browser here: the address is printed.</summary>
		public static void OpenURL(string url) { Console.WriteLine("open URL " + url); }
	}

	public class WaitForSeconds
	{
		internal readonly float seconds;
		public WaitForSeconds(float seconds) { this.seconds = seconds; }
	}
}
