// Stand-in for UnityEngine.UI.VerticalLayoutGroup, not the real one: only the members this project calls.
namespace UnityEngine.UI
{
    public class VerticalLayoutGroup : HorizontalOrVerticalLayoutGroup
    {
    }
}
