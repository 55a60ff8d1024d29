/*
 * Education levels in ascending order, with Unknown first as the zero default.
 */
namespace AdColony
{
	public enum AdMetadataEducationLevelType
	{
		Unknown,
		GradeSchool,
		SomeHighSchool,
		HighSchool,
		SomeCollege,
		AssociateDegree,
		BachelorDegree,
		GraduateDegree
	}
}
