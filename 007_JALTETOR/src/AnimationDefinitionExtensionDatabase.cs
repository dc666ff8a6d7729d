using BELLENO.Core.Serialisation;

namespace JALTETOR
{
    /// <summary>
    /// Extra animation clips that a pack adds to the animation definitions; not a definition database.
    /// </summary>
    public class AnimationDefinitionExtensionDatabase : ScriptableObjectWithID
    {
    }
}
