using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// The level editor of the gameplay scene and its shared assets.
    /// </summary>
    public class GameplayLevelEditorManager
    {
        public static GameplayLevelEditorManager Instance { get; } = new GameplayLevelEditorManager();

        public EditorData Data = new EditorData();

        public class EditorData
        {
            public Material FlashMaterialRed;
        }
    }
}
