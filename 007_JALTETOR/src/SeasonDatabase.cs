using BELLENO.Core.Serialisation;

namespace JALTETOR
{
    public class SeasonDatabase : ScriptableObjectWithID
    {
    }
}
