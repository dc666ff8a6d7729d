namespace JALTETOR
{
    /// <summary>
    /// One effect on a character's satisfaction: its cause and the game minute it started.
    /// </summary>
    public struct SatisfactionEffectComponent
    {
        public StaffSatisfactionMajor type;

        public StaffSatisfactionMajor major;

        public int StartingMins;
    }
}
