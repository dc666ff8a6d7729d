using BELLENO.Core.GOOSE;

namespace JALTETOR
{
    /// <summary>
    /// The outcomes a running task control reports, as the control's StateResult; Unknown until it
    /// finishes.
    /// </summary>
    public static class ControlResultState
    {
        public const StateResult Unknown = StateResult.None;
    }
}
