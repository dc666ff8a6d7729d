namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// Version stamped on GOOSE task save data.
    /// </summary>
    public static class DataVersioning
    {
        public const int CoreVersion = 1;
    }
}
