namespace BELLENO.Core.Images
{
    /// <summary>
    /// Which variant of the metagame (career) is being played.
    /// </summary>
    public static class Metagame
    {
        /// <summary>
        /// Whether the career is the vocational-course variant: never.
        /// </summary>
        public static bool IsBTECMetagame(JALTETOR.Metagame metagame) => false;
    }
}
