namespace JALTETOR
{
    /// <summary>
    /// Switches for the automatic helpers a player can turn on.
    /// </summary>
    public static class MiscQuirks
    {
        public static bool AutoStaffHiringEnabled;
        public static bool AutoCourseEnrollmentEnabled;
    }
}
