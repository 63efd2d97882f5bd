// Stand-in for ShowAds, the game's ad wrapper (AdMob, Chartboost, Unity Ads): an ad service, not
// rebuilt. Each call prints one line where an ad would show.
using UnityEngine;

public class ShowAds
{
    static ShowAds instance;
    public static ShowAds Instance => instance ?? (instance = new ShowAds());

    public void InitializeAdmobInterstitial() => Engine.Print("ad: AdMob interstitial initialized");
    public void ShowAdmobInterstitial() => Engine.Print("ad: AdMob interstitial shown");
    public void ShowChartboost() => Engine.Print("ad: Chartboost shown");
    public void ShowUnityAd() => Engine.Print("ad: Unity ad shown");
}
