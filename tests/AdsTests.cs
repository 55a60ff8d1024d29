/*
 * Exercises the ad wrapper MyAds from the main menu: one instance must outlive scene loads, and
 * banners, interstitials and rewarded videos fall back across three networks. Network(0),
 * Network(1) and Network(2) are Admob, UnityAds and Chartboost, as the printed lines and the id
 * fields show, and each test switches their hasAds flags or Application.internetReachability, then
 * checks the return values, the callbacks and the text written through Printed.
 */
using System.Linq;
using UnityEngine;
using Xunit;
using static Play;

public class AdsTests
{
    [Fact]
    public void OneMyAdsLivesThroughSceneChangesAndFindsEachNetworkByName()
    {
        Menu();
        MyAds ads = MyAds.instance;
        // Play opens LevelSelection after one second and Back returns, so the ads object has to
        // survive two scene loads; the next check then proves that reloading the menu keeps no
        // second MyAds.
        Do("click Play", "wait 1", "click Back");
        Assert.Equal("MainMenu", Scene);
        Assert.Same(ads, Engine.Objects.Select(o => o.GetComponent<MyAds>()).Single(a => a != null));
        Assert.Same(ads, MyAds.Instance);
        Assert.True(Advertisements.Instance.IsInterstitialAvailable());
        // The id fields give each network's place in the fallback order, 0 for Admob, 1 for
        // UnityAds and 2 for Chartboost.
        Assert.Equal((0, 1, 2), (Field<int>(ads, "admobInterstitalID"), Field<int>(ads, "unityAdsInterstitalID"), Field<int>(ads, "chartboostInterstitialID")));
        Assert.Equal((0, 1, 2), (Field<int>(ads, "admobRewardedId"), Field<int>(ads, "unityadsRewardedID"), Field<int>(ads, "chartboostRewardedID")));
    }

    [Fact]
    public void BannersReachTheNetworkWhileOneHasABanner()
    {
        Menu();
        MyAds ads = MyAds.instance;
        Assert.True(ads.IsBannerAvailable());
        Network(0).hasAds = false;
        string shown = Printed(() =>
        {
            ads.ShowBanner();
            ads.ShowBannerWithPosition(BannerPosition.TOP);
            ads.HideBanner();
        });
        // With Admob out of ads both shows go to UnityAds, ShowBanner at the BOTTOM position;
        // HideBanner still reaches all three networks whether or not they hold a banner.
        Assert.Equal("UnityAds banner shown at BOTTOM|UnityAds banner shown at TOP|Admob banner hidden|UnityAds banner hidden|Chartboost banner hidden|",
            shown.Replace("\r", "").Replace('\n', '|'));
        Network(1).hasAds = Network(2).hasAds = false;
        Assert.False(ads.IsBannerAvailable());
        // With no network holding a banner, ShowBanner writes nothing at all.
        Assert.Empty(Printed(ads.ShowBanner));
    }

    [Fact]
    public void InterstitialsFallBackToTheNextNetworkAndNeedTheNetworkReachable()
    {
        Menu();
        MyAds ads = MyAds.instance;
        bool closed = false;
        Assert.Contains("Admob interstitial shown", Printed(() => ads.ShowInterstitialWithCallBack(() => closed = true)));
        // closed is already true when the call returns, so the callback runs during
        // ShowInterstitialWithCallBack.
        Assert.True(closed);
        Network(1).hasAds = false;
        Assert.Equal((true, false, true), (ads.IsAdmobInterstitalAvailable(), ads.IsUnityInterstitalAvailable(), ads.IsChartBoostInterstitialAvailable()));
        Assert.Contains("UNITY Ad Is Currently Not Available", Printed(() => Assert.False(ads.UnityInterstitial())));
        // Unity is out of ads, so the call moves on down its list of names and shows Chartboost.
        Assert.Contains("Chartboost interstitial shown", Printed(() => Assert.True(ads.ShowInterstitalAd("Unity", "", "Chartboost"))));
        Application.internetReachability = NetworkReachability.NotReachable;
        // When unreachable, nothing is printed, not even the not-available message, and false
        // comes back.
        Assert.Empty(Printed(() => Assert.False(ads.ShowInterstitalAd("Admob", "Unity", "Chartboost"))));
        Application.internetReachability = NetworkReachability.ReachableViaLocalAreaNetwork;
        Network(0).hasAds = Network(2).hasAds = false;
        closed = false;
        Assert.False(ads.ShowInterstitalAd("Admob", "Unity", "Chartboost"));
        ads.ShowInterstitialWithCallBack(() => closed = true);
        // With every interstitial network empty the close callback is never called.
        Assert.False(closed);
    }

    [Fact]
    public void RewardedVideosReportTheResultAndNeedTheNetworkReachable()
    {
        Menu();
        MyAds ads = MyAds.instance;
        bool? completed = null;
        Assert.Contains("Admob rewarded video shown", Printed(() => ads.ShowRewardedVideoWithCallBack(r => completed = r)));
        Assert.True(completed);
        Network(0).hasAds = false;
        Assert.Equal((false, true, true), (ads.IsAdmobRewardedVideoAvailable(), ads.IsUnityRewardedVideoAvailable(), ads.IsChartboostRewardedAvailable()));
        Assert.Contains("Admob Rewarded Ad Is Currently Not Available", Printed(() => ads.AdmobRewardedVideoWithCallBack(r => completed = false)));
        // The not-available path never calls the callback, so completed keeps the true from the
        // earlier show even though this callback would set false.
        Assert.True(completed);
        Assert.Contains("Chartboost rewarded video shown", Printed(() => ads.ChartboostRewardedVideoWithCallBack(r => completed = r)));
        // Admob is out, so the general call moves to UnityAds and returns true.
        Assert.Contains("UnityAds rewarded video shown", Printed(() => Assert.True(ads.ShowRewardedVideo())));
        Application.internetReachability = NetworkReachability.NotReachable;
        Assert.False(ads.ShowRewardedVideo());
    }
}
