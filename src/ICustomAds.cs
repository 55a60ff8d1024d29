using UnityEngine;
using UnityEngine.Events;

/// <summary>
/// Contract each ad provider implements for rewarded, interstitial and banner ads.
/// </summary>
public interface ICustomAds {

	void InitializeAds ();

	// For rewarded type
	bool IsRewardVideoAvailable ();
	void ShowRewardVideo (UnityAction<bool> CompleteMethod);

	// For interstitial type
	bool IsInterstitialAvailable ();
	void ShowInterstitial (UnityAction InterstitialClosed);

	// For banner type
	bool IsBannerAvailable ();
	void ShowBanner (BannerPosition position);
	void HideBanner ();

}

public enum BannerPosition {
	TOP,
	BOTTOM
}
