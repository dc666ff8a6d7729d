namespace BELLENO.Core.GOOSE
{
    public static class GooseConsts
    {
        public static class Events
        {
            /// <summary>
            /// Event raised at the end of a graph update; the default transition fires on it.
            /// </summary>
            public const string EndOfUpdateString = "EndOfUpdate";
        }
    }
}
