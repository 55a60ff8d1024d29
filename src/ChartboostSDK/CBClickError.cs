/*
 * Reasons a click can fail: invalid or unrecognized URI, age gate, or internal error.
 */
namespace ChartboostSDK
{
	public enum CBClickError
	{
		UriInvalid,
		UriUnrecognized,
		AgeGateFailure,
		Internal
	}
}
