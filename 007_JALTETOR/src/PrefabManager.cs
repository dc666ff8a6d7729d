using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR
{
    /// <summary>
    /// Prefabs shared by the level editor and the menus.
    /// </summary>
    public static class PrefabManager
    {
        public static class Prefab
        {
            /// <summary>
            /// The ground cover prefabs shown on the plot layers in the level editor, one per layer.
            /// </summary>
            public static GameObject[] GroundCover = new GameObject[0];

            /// <summary>
            /// The Addressables key of the small question popup's prefab (a key chosen here, as nothing names one).
            /// </summary>
            public const string QuestionPopupSmallKey = "QuestionPopupSmall";

            private static QuestionPopup _questionPopupSmall;

            /// <summary>
            /// The small question popup, loaded from its prefab when first asked for.
            /// </summary>
            public static QuestionPopup QuestionPopupSmall => _questionPopupSmall ??= Addressables.LoadAssetAsync<GameObject>(QuestionPopupSmallKey).Result.GetComponent<QuestionPopup>();
        }
    }
}
