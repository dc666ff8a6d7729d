namespace JALTETOR
{
    /// <summary>
    /// How a comparison is written in messages.
    /// </summary>
    public static class ComparingOperationExtensions
    {
        /// <summary>
        /// Gives the label shown in messages for each comparison. Any value without its own case,
        /// including one added later, falls back to its enum name.
        /// </summary>
        public static string ToReadableString(this ComparingOperation operation)
        {
            switch (operation)
            {
                case ComparingOperation.Equal: return "Equals";
                case ComparingOperation.LessThan: return "Less Than";
                case ComparingOperation.MoreThan: return "More Than";
                case ComparingOperation.LessOrEqualThan: return "Less Or Equal Than";
                case ComparingOperation.MoreOrEqualThan: return "More Or Equal Than";
                case ComparingOperation.Different: return "Not Equals";
                default: return operation.ToString();
            }
        }
    }
}
