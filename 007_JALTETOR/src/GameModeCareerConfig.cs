using System;
using System.Linq;
using BELLENO.Core;
using BELLENO.Core.Logging;
using BELLENO.Core.Utils;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.SceneManagement;
using UnityEngine.Serialization;
using Object = UnityEngine.Object;

namespace JALTETOR
{
    public class GameModeCareerConfig : GameModeConfig, BELLENO.Core.Utils.IValidateData
    {
        public CursorConfig CursorConfig;
        public AssetReferenceLevelConfig[] Levels;
        public AssetReferenceT<MetagameConfig> MetagameConfig;
        public string MetagameMapScene;
        public AssetReferenceT<ModsManagerConfig> ModsManagerConfig;
        public override GameMode Create(OnlinePlayerID currentUser)
        {
            return new GameModeCareer(this, currentUser);
        }
        public string ValidationText { get; set; }
        public BELLENO.Core.Logging.LogLevel ValidationLevel { get; set; }


        public void ValidateDataInternal(bool withRuntimeLog, UnityEngine.Object asset)
        {
#if UNITY_EDITOR
            if (CursorConfig == null)
            {
                return;
            }

            // Verify that scenes are ok
            string[] scenes = EditorBuildSettingsUtils.GetBuildScenesPaths(BuildScenesLevelType.Main);
            if (scenes.Length == 0)
            {
                return;
            }

            ValidationText = CursorConfig.ValidationText + "\n";
            ValidationLevel = CursorConfig.GetValidationLevel();

            if (SceneUtility.GetBuildIndexByScenePath(MetagameMapScene) < 0)
            {
                ValidationText += "Metagame map scene " + MetagameMapScene + " not in build settings\n";
                ValidationLevel = LogLevel.Error;
            }

            for (int iLevel = 0; iLevel < Levels.Length; ++iLevel)
            {
                AssetReferenceLevelConfig assetRef = Levels[iLevel];
                if (assetRef.Level.Value == null)
                {
                    Debug.Log("asset ref is invalid");
                    continue;
                }
                string sceneRef = assetRef.Level.Value.SceneRef;
                if (sceneRef == null)
                {
                    continue;
                }
                bool foundScene = false;
                foreach (string scenePath in scenes)
                {
                    if (scenePath.Contains(sceneRef))
                    {
                        foundScene = true;
                        break;
                    }
                }
                if (!foundScene)
                {
                    ValidationText += "Level " + iLevel + " " + sceneRef + " not in build settings\n";
                    ValidationLevel = LogLevel.Error;
                    continue;
                }
                if (SceneUtility.GetBuildIndexByScenePath(sceneRef) < 0)
                {
                    ValidationText += "Level " + iLevel + " " + sceneRef + " not in build settings\n";
                    ValidationLevel = LogLevel.Error;
                    continue;
                }
            }
#endif
        }
    }
}
