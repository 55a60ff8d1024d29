/*
 * Gender values for metadata, with Unknown first as the zero default.
 */
namespace AdColony
{
	public enum AdMetadataGenderType
	{
		Unknown,
		Male,
		Female
	}
}
