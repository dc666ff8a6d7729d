namespace BELLENO.Core.GOOSE
{
    public enum TaskStatus
    {
        Pending = 0,
        Starting,
        Ticking,

        Fail,
        Success,

        /// <summary>
        /// Stopped from outside before it could finish.
        /// </summary>
        ForceStop,

        /// <summary>
        /// MAX is pinned at 999 rather than following Success, so it is not a member count.
        /// </summary>
        MAX = 999
    }
}
