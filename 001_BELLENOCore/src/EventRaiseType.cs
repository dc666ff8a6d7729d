namespace BELLENO.Core
{
    /// <summary>
    /// Determines the behavior of raising the event
    /// </summary>
    public enum EventRaiseType
    {
        /// <summary>
        /// Raises the event normally. May be deferred.
        /// </summary>
        Raise,
        /// <summary>
        /// Raises the event during one of OnRaiseImmediate invocations. Will not get deferred.
        /// </summary>
        RaiseImmediate,
        /// <summary>
        /// Raises the event during one of OnRaiseImmediateNoDefer invocations. Will not get deferred.
        /// </summary>
        RaiseImmediateNoDefer
    }
}
