namespace JALTETOR;

public partial class ChallengeInstance_StaffOnTour
{
	/// <summary> The staff type of the staff member on tour. </summary>
	public EStaffType StaffType => Staff.StaffType;
}
