using BELLENO.Core.Serialisation;

namespace JALTETOR
{
    /// <summary>
    /// The remix challenge configs of a content pack.
    /// </summary>
    public class RemixChallengeConfigDatabase : ScriptableObjectWithID
    {
    }
}
