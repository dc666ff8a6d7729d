using BELLENO.Core.Serialisation;

namespace JALTETOR
{
    /// <summary>
    /// Sprites of the input prompts for each platform.
    /// </summary>
    public class PlatformActionImageConfig : ScriptableObjectWithID
    {
    }
}
