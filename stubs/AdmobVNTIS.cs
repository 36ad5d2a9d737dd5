// Stand-in for the AdMob ad plug-in (not the real plug-in): no ad network is reached; the banner and
// the interstitial keep their state and print each change.
using System;
using UnityEngine;

public class AdmobVNTIS : MonoBehaviour
{
	public bool ShowOnLoad;
	public bool bannerShown { get; private set; }

	void Start()
	{
		if (ShowOnLoad)
			showBanner();
	}

	public void showBanner()
	{
		if (!bannerShown)
			Console.WriteLine("banner shown");
		bannerShown = true;
	}

	public void hideBanner()
	{
		if (bannerShown)
			Console.WriteLine("banner hidden");
		bannerShown = false;
	}
}

public class AdmobVNTIS_Interstitial : MonoBehaviour
{
	public bool loaded { get; private set; }
	public int shown { get; private set; }

	public void prepareInterstitial()
	{
		loaded = true;
		Console.WriteLine("interstitial prepared");
	}

	/// <summary>Shows the loaded interstitial and uses it up; with none loaded, nothing shows.</summary>
	public void showInterstitialImmediately()
	{
		if (!loaded)
			return;
		loaded = false;
		shown++;
		Console.WriteLine("interstitial shown");
	}
}
