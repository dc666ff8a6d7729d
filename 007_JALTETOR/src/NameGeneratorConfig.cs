using BELLENO.Core.Serialisation;

namespace JALTETOR
{
    /// <summary>
    /// Lists of names from which character names are generated.
    /// </summary>
    public class NameGeneratorConfig : ScriptableObjectWithID
    {
    }
}
