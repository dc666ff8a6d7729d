namespace JALTETOR
{
    /// <summary>
    /// A job a visualisation mode cares about: a staff member matches when their job is of this type.
    /// </summary>
    [System.Serializable]
    public class StaffJobCheck
    {
        public EStaffType StaffType;

        public bool Check(StaffInstance staff, CampusState campusState) => staff != null && staff.StaffType == StaffType;
    }
}
