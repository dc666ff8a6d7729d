using BELLENO.Core.Serialisation;

namespace JALTETOR
{
    public class UIScaleConfig : ScriptableObjectWithID
    {
    }
}
