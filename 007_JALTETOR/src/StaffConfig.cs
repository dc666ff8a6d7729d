namespace JALTETOR
{
	/// <summary>
	/// The staff kind a member of staff is, or a course asks for: its profession.
	/// </summary>
	public class StaffConfig
	{
		public QualificationDefinition Profession;
	}
}
