using BELLENO.Core.Serialisation;

namespace JALTETOR
{
    /// <summary>
    /// The full config of a remix challenge, which its lite config points at; the remix controller
    /// plays the one set current.
    /// </summary>
    public class RemixChallengeConfig : ScriptableObjectWithID
    {
    }
}
