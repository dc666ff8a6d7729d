namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// Names of the events GOOSE forwards to a graph's character root, to itself and to its target.
    /// </summary>
    public static class GOOSEEventList
    {
        public const string GOOSE_CHARACTER_ROOT = "GOOSE_CHARACTER_ROOT";
        public const string GOOSE_SELF = "GOOSE_SELF";
        public const string GOOSE_TARGET = "GOOSE_TARGET";
    }
}
