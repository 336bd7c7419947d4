// Stand-in for the ad manager plug-in: there is no ad service and no store here. Each call prints
// what the player would have been shown.
using UnityEngine;

public static class TsAdsManager
{
	public static void InitializeAdmobInterstitial () { Debug.Log ("[ads stand-in] AdMob interstitial prepared"); }

	public static void ShowUnityAd () { Debug.Log ("[ads stand-in] Unity video ad shown"); }

	public static void ShowChartboost () { Debug.Log ("[ads stand-in] Chartboost ad shown"); }

	public static void RateUs () { Debug.Log ("[ads stand-in] store rating page opened"); }
}
