// Stand-in for UnityEngine.UI.HorizontalLayoutGroup, not the real one: only the members this project calls.
namespace UnityEngine.UI
{
    public class HorizontalLayoutGroup : HorizontalOrVerticalLayoutGroup
    {
    }
}
