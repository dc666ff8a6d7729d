using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// Prefabs shared by the level editor.
    /// </summary>
    public static class PrefabManager
    {
        public static class Prefab
        {
            /// <summary>
            /// The ground cover prefabs shown on the plot layers in the level editor, one per layer.
            /// </summary>
            public static GameObject[] GroundCover = new GameObject[0];

            public static QuestionPopup QuestionPopupSmall;
        }
    }
}
