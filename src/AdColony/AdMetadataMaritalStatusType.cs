/*
 * Marital status values, with Unknown first, so an unset field reads Unknown.
 */
namespace AdColony
{
	public enum AdMetadataMaritalStatusType
	{
		Unknown,
		Single,
		Married
	}
}
