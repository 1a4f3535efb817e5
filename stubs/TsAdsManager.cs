// Stand-in for the ad networks and the store's rating page: it shows nothing and prints one line a
// call. An interstitial is shown once, and only if one was loaded.
using UnityEngine;

public static class TsAdsManager
{
	static bool interstitialLoaded;

	public static void InitializeAdmobInterstitial()
	{
		interstitialLoaded = true;
		Debug.Log("ads: AdMob interstitial loaded");
	}

	public static void ShowAdmobInterstitial()
	{
		Debug.Log(interstitialLoaded ? "ads: AdMob interstitial shown" : "ads: no AdMob interstitial loaded");
		interstitialLoaded = false;
	}

	public static void ShowUnityAd()
	{
		Debug.Log("ads: Unity ad shown");
	}

	public static void ShowChartboost()
	{
		Debug.Log("ads: Chartboost shown");
	}

	public static void RateUs()
	{
		Debug.Log("ads: store rating page opened");
	}
}
