using BELLENO.Core.Serialisation;

namespace JALTETOR
{
    /// <summary>
    /// The ways characters arrive on campus, looked up by ID.
    /// </summary>
    public class ArrivalMethodDatabase : DefinitionDatabase<ArrivalMethodDefinition>
    {

        public ArrivalMethod FindMethodByItemID(object arg0) => default;
    }
}
