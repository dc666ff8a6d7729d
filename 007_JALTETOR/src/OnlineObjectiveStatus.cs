namespace JALTETOR
{
    /*
    Hidden -> Locked -> Unlocked -> Completed
    */

    public enum OnlineObjectiveStatus
    {
        /// <summary>
        /// Order matches the flow Hidden, Locked, Unlocked, Completed; keep new values in sequence.
        /// </summary>
        Hidden,    // objective exists, but is not visible
        Locked,    // visible, but not started
        Unlocked,  // visible and playable
        Completed   // done
    }
}
