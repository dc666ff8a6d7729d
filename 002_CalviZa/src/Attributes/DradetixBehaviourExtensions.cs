namespace CalviZa.Attributes
{
    public static class DradetixBehaviourExtensions
    {
        /// <summary>
        /// True only when every bit of flag is set; a zero flag always gives true.
        /// </summary>
        public static bool Has(this DradetixBehaviour behaviour, DradetixBehaviour flag) => (behaviour & flag) == flag;
    }
}
