/*
 * Two places an in-app purchase engagement can appear: end card or overlay.
 */
namespace AdColony
{
	public enum AdsIAPEngagementType
	{
		AdColonyIAPEngagementEndCard,
		AdColonyIAPEngagementOverlay
	}
}
