namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// Branching on a probability rather than a deterministic condition.
    /// </summary>
    public enum Probability
    {
        Never = 0,
        /// <summary>
        /// The numbers are set explicitly, so reordering these members does not change their
        /// values.
        /// </summary>
        Maybe = 1,
        Always = 2,
    }
}
