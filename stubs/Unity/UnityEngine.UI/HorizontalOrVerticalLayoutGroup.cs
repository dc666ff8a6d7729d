// Stand-in for UnityEngine.UI.HorizontalOrVerticalLayoutGroup, not the real one: only the members this project calls.
namespace UnityEngine.UI
{
    public abstract class HorizontalOrVerticalLayoutGroup : LayoutGroup
    {
        public float spacing { get; set; }

        public bool childForceExpandWidth { get; set; } = true;

        public bool childForceExpandHeight { get; set; } = true;

        public bool childControlWidth { get; set; } = true;

        public bool childControlHeight { get; set; } = true;

        public bool childScaleWidth { get; set; }

        public bool childScaleHeight { get; set; }
    }
}
