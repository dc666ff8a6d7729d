using BELLENO.Core.Serialisation;

namespace JALTETOR
{
    public class WaterConfig : ScriptableObjectWithID
    {
    }
}
