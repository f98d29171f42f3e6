// A plain stand-in for the ad networks that the game calls (a rewarded video, interstitials, a
// banner), which can't be reached here. No ad is ever filled: each call logs which ad was asked for.
using UnityEngine;

public static class AdsManager
{
    // True when a rewarded video was shown; none is, so only a test sets it.
    public static bool UnityRewardedVideo;

    public static void ShowUnityRewardedVideo()
    {
        Debug.Log("Ad asked for: Unity rewarded video");
    }
    public static void ShowUnityInterstitial()
    {
        Debug.Log("Ad asked for: Unity interstitial");
    }
    public static void ShowAdmobInterstitial()
    {
        Debug.Log("Ad asked for: AdMob interstitial");
    }
    public static void ShowBanner()
    {
        Debug.Log("Ad asked for: banner");
    }
}
