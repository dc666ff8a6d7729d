using BELLENO.Core.Serialisation;

namespace JALTETOR
{
    public class StaffTrainingDatabase : ScriptableObjectWithID
    {
    }
}
