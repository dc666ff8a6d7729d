namespace BELLENO.Core.Utils
{
    /// <summary>
    /// A debug on/off switch shown in the debug windows, off at first.
    /// </summary>
    public class DebugVarBool : DebugVar<bool>
    {
        public DebugVarBool() : base(false)
        {
        }
    }
}
