using BELLENO.Core.Serialisation;

namespace JALTETOR
{
    public class SelfStudyDatabase : ScriptableObjectWithID
    {
    }
}
