namespace BELLENO.Core
{
    /// <summary>
    /// The save-system load as it runs on the stack of states.
    /// </summary>
    public class StateSaveSystemLoadState : SaveSystemLoadState
    {
    }
}
