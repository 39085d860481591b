// Stands in for the ad service: it shows no ad, it writes which ad was asked for to the console.
using System;

public class AdsManager
{
	public static readonly AdsManager Instance = new AdsManager ();

	public void ShowInterstitial ()
	{
		Console.WriteLine ("ad: interstitial asked for");
	}

	public void ShowUnityAdd ()
	{
		Console.WriteLine ("ad: video asked for");
	}
}
