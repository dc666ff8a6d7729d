using BELLENO.Core.Serialisation;

namespace JALTETOR
{
    /// <summary>
    /// Lightweight record of a game item, read without loading the full GameItemDefinition.
    /// </summary>
    public class GameItemLiteDefinition : ScriptableObjectWithID, ILiteDefinition
    {
        public int DefinitionID { get; set; }
    }
}
