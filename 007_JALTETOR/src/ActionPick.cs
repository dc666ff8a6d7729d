using BELLENO.Core.GOOSE;

namespace JALTETOR
{
    /// <summary>
    /// Records which kind of action was chosen.
    /// </summary>
    public struct ActionPick
    {
        public ActionType Type;
    }
}
