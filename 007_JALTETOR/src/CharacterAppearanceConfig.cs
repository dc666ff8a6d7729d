using BELLENO.Core.Serialisation;

namespace JALTETOR
{
    /// <summary>
    /// Settings for how characters look.
    /// </summary>
    public class CharacterAppearanceConfig : ScriptableObjectWithID
    {
    }
}
