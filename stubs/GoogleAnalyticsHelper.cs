// Stand-in for the Google Analytics helper (not the real helper): no network; each event is printed
// with the kept tracking code and added to Events.
using System;
using System.Collections.Generic;

public class GoogleAnalyticsHelper
{
	private static string trackingCode, appName;
	public static readonly List<string> Events = new List<string>();

	public static void Settings(string trackingCode, string appName)
	{
		GoogleAnalyticsHelper.trackingCode = trackingCode;
		GoogleAnalyticsHelper.appName = appName;
	}

	public static void LogEvent(string category, string action, string label, string option, int value)
	{
		string line = $"{trackingCode}: {category} {action} {label} {option} {value}";
		Events.Add(line);
		Console.WriteLine("analytics " + line);
	}
}
