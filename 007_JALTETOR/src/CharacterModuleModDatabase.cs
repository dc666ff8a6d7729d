using BELLENO.Core.Serialisation;

namespace JALTETOR
{
    /// <summary>
    /// The character module mods, looked up by ID.
    /// </summary>
    public class CharacterModuleModDatabase : DefinitionDatabase<CharacterModuleMod>
    {
    }
}
