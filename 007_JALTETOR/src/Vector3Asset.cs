using BELLENO.Core.Serialisation;

namespace JALTETOR
{
    public class Vector3Asset : ScriptableObjectWithID
    {
    }
}
