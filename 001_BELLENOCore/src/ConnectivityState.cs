namespace BELLENO.Core
{
    /// <summary>
    /// The state of the connection to the online services.
    /// </summary>
    public enum ConnectivityState
    {
        Offline,
        InProgress,
        Online,
    }
}
