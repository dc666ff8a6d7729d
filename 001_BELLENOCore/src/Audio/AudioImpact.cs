namespace BELLENO.Core.Audio
{
    /// <summary>
    /// How hard an impact sound hits and how its sound is worked out; an emitter that plays no
    /// impact has severity None and solve type NotAppliable.
    /// </summary>
    public static class AudioImpact
    {
        public enum Severity
        {
            None
        }

        public enum SolveType
        {
            NotAppliable
        }
    }
}
