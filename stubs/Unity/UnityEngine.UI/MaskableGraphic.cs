// Stand-in for UnityEngine.UI.MaskableGraphic, not the real one: only the members this project calls.
namespace UnityEngine.UI
{
    public abstract class MaskableGraphic : Graphic
    {
    }
}
