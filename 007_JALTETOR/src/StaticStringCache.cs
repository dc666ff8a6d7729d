namespace JALTETOR
{
    /// <summary>
    /// Fixed pieces of the graph validation messages, kept once so that building a message does not
    /// allocate them again.
    /// </summary>
    public static class StaticStringCache
    {
        public const string TwoSpaces = "  ";
        public const string NodeWith = "Node with ";
        public const string ID = "ID ";
        public const string AndName = " and name ";
        public const string HasTransitionOnTrue = " has a transition on true";
        public const string HasTransitionOnFalse = " has a transition on false";
        public const string IsPointingBackAtItself = " that is pointing back at itself";
    }
}
