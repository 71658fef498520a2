// Stand-in for the ads and analytics service (AppLovin, Unity Ads, Firebase Analytics), which can't
// be had here: each call prints what it would show or log, and nothing is shown or sent.
using System;

public class AdsManager
{
    public static readonly AdsManager Instance = new AdsManager();

    public void Show_Applovin_Interstitial() => Console.WriteLine("ads: AppLovin interstitial (not shown)");

    public void Show_Unity_Skippable() => Console.WriteLine("ads: Unity skippable ad (not shown)");

    public void Update_Firebase_Analytics(string eventName) => Console.WriteLine("analytics: " + eventName + " (not sent)");
}
