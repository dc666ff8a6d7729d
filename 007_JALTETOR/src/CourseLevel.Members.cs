namespace JALTETOR
{
	/// <summary>
	/// The tuition fee a course level sets, read by the course cards.
	/// </summary>
	public partial class CourseLevel
	{
		public struct UpgradeValue
		{
			public float value;
		}

		public UpgradeValue TuitionFee;
	}
}
