namespace JALTETOR
{
    /// <summary>
    /// The menu that customises the looks of one staff member.
    /// </summary>
    public class InspectorMenuStaffCustomization : MenuBase
    {
        public StaffInstance Staff { get; private set; }

        public void SetStaff(StaffInstance staff) => Staff = staff;
    }
}
