namespace JALTETOR
{
    /// <summary>
    /// The quick action a staff member is busy with; None when free.
    /// </summary>
    public enum StaffQuickActionCode
    {
        None = 0,
    }
}
