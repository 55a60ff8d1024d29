/*
 * Ad orientation options: portrait, landscape, or all orientations, with portrait as zero.
 */
namespace AdColony
{
	public enum AdOrientationType
	{
		AdColonyOrientationPortrait,
		AdColonyOrientationLandscape,
		AdColonyOrientationAll
	}
}
