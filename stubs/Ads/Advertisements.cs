// Stand-in for the ad layer that MyAds calls: one Advertisements instance holding, for each ad
// kind, the list of networks (Admob, UnityAds, Chartboost) in that order. No ad is real.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.Events;

public class AdvertiserSettings
{
    public string advertiserName;
}

public class Advertiser
{
    public AdvertiserSettings settings;
    public ICustomAds advertiserScript;
}

public class Advertisements
{
    static readonly Advertisements instance = new Advertisements();
    readonly List<Advertiser> networks;

    public bool debug;

    public static Advertisements Instance { get { return instance; } }

    Advertisements()
    {
        networks = new[] { SuportedAdvertisers.Admob, SuportedAdvertisers.UnityAds, SuportedAdvertisers.Chartboost }
            .Select(a => new Advertiser
            {
                settings = new AdvertiserSettings { advertiserName = a.ToString() },
                advertiserScript = new StandInAdNetwork(a.ToString())
            }).ToList();
    }

    public void Initialize()
    {
        foreach (Advertiser network in networks)
            network.advertiserScript.InitializeAds();
    }

    public List<Advertiser> GetRewardedAdvertisers() { return networks.ToList(); }

    public List<Advertiser> GetInterstitialAdvertisers() { return networks.ToList(); }

    public List<Advertiser> GetBannerAdvertisers() { return networks.ToList(); }

    public bool IsBannerAvailable() { return First(a => a.IsBannerAvailable()) != null; }

    public void ShowBanner(BannerPosition position) { First(a => a.IsBannerAvailable())?.ShowBanner(position); }

    public void HideBanner()
    {
        foreach (Advertiser network in networks)
            network.advertiserScript.HideBanner();
    }

    public bool IsInterstitialAvailable() { return First(a => a.IsInterstitialAvailable()) != null; }

    public void ShowInterstitial(UnityAction InterstitialClosed)
    {
        First(a => a.IsInterstitialAvailable())?.ShowInterstitial(InterstitialClosed);
    }

    public bool IsRewardVideoAvailable() { return First(a => a.IsRewardVideoAvailable()) != null; }

    public void ShowRewardedVideo(UnityAction<bool> CompleteMethod)
    {
        First(a => a.IsRewardVideoAvailable())?.ShowRewardVideo(CompleteMethod);
    }

    ICustomAds First(Func<ICustomAds, bool> available)
    {
        return networks.Select(n => n.advertiserScript).FirstOrDefault(available);
    }
}

public static class ScreenWriter
{
    public static void Write(object message) { Console.WriteLine(message); }
}
