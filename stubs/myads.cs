// A plain stand-in for the ad service: a request loads one interstitial, which a show then shows once.
using System;

public class myads
{
	bool loaded;

	public void RequestInterstitial()
	{
		loaded = true;
	}

	public void ShowInterstitial()
	{
		if (!loaded)
			return;
		loaded = false;
		Console.WriteLine("Interstitial ad shown");
	}
}
