namespace JALTETOR
{
    /// <summary>
    /// Changes the campus policies.
    /// </summary>
    public static class PolicyManager
    {
        /// <summary>
        /// Picks the policy's state for the staff type: value is an index into its AvailableStates.
        /// </summary>
        public static void SetPolicyState(CampusPolicy policy, EStaffType type, float value)
        {
            policy.State = (int)value;
        }
    }
}
