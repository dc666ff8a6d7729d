namespace JALTETOR
{
	public abstract partial class StaffJobInstance
	{
		/// <summary> The kind of staff the job wants, as the missing-staff icon reads it. </summary>
		public StatusIconMissingStaff.StaffType staffType;
	}
}
