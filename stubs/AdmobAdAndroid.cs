// A plain stand-in for the AdmobAdAndroid ad plug-in: it shows no ad; it counts and prints each
// interstitial that the game asks for.
using System;

public class AdmobAdAndroid
{
	static readonly AdmobAdAndroid instance = new AdmobAdAndroid();

	public int interstitials;

	public static AdmobAdAndroid Instance()
	{
		return instance;
	}

	public void LoadInterstitialAd(bool isTesting, string adUnitId = null, int position = 0)
	{
		interstitials++;
		Console.WriteLine("AdmobAdAndroid: interstitial " + interstitials + " asked for (no ad shown)");
	}
}
