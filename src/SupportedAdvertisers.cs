/*
 * Two enums listing ad networks and the banner, interstitial and rewarded formats.
 */
using System;

[Serializable]
public enum SuportedAdvertisers
{
    Admob,
    Vungle,
    AdColony,
    Chartboost,
    UnityAds,
    Heyzap
}

public enum SupportedAdTypes
{
    Banner,
    Interstitial,
    Rewarded
}
