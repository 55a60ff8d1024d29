// Stand-in for an ad network (Admob, UnityAds or Chartboost): it has ads once initialised, prints
// what it shows and calls the callback at once, as if the ad was closed or watched to the end.
using System;
using UnityEngine.Events;

public class StandInAdNetwork : ICustomAds
{
    readonly string network;
    bool initialized;

    /// <summary>A test may switch the network's ads off.</summary>
    public bool hasAds = true;

    public StandInAdNetwork(string network) { this.network = network; }

    public void InitializeAds() { initialized = true; }

    bool Ready { get { return initialized && hasAds; } }

    public bool IsRewardVideoAvailable() { return Ready; }

    public void ShowRewardVideo(UnityAction<bool> CompleteMethod)
    {
        Console.WriteLine(network + " rewarded video shown");
        CompleteMethod?.Invoke(true);
    }

    public bool IsInterstitialAvailable() { return Ready; }

    public void ShowInterstitial(UnityAction InterstitialClosed)
    {
        Console.WriteLine(network + " interstitial shown");
        InterstitialClosed?.Invoke();
    }

    public bool IsBannerAvailable() { return Ready; }

    public void ShowBanner(BannerPosition position) { Console.WriteLine(network + " banner shown at " + position); }

    public void HideBanner() { Console.WriteLine(network + " banner hidden"); }
}
