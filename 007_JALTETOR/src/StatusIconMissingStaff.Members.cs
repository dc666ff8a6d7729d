namespace JALTETOR
{
	public partial class StatusIconMissingStaff
	{
		/// <summary>
		/// The kind of staff a job wants, as the icon tells them apart: only a handyman's job
		/// shows a missing item.
		/// </summary>
		public enum StaffType
		{
			Handyman,
			Doctor,
			Admin,
			Gardener,
			Receptionist,
			Researcher,
			Security,
			Cleaner
		}
	}
}
