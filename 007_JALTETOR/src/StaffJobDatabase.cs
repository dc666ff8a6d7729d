using BELLENO.Core.Serialisation;

namespace JALTETOR
{
    public class StaffJobDatabase : ScriptableObjectWithID
    {
    }
}
