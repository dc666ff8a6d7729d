/*
 * Holds the mod.io setup references for the game: two environment config assets, the browser input
 * actions, the browser prefab, a translation key cache and an SDK log level. ValidateDataInternal
 * checks that the four asset references are assigned. It stores the result in ValidationText and
 * ValidationLevel and, when asked, also logs it.
 */
using System.Collections.Generic;
using System.Text;
using BELLENO.Core.Logging;
using BELLENO.Core.Serialisation;
using BELLENO.Core.Utils;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.InputSystem;

namespace JALTETOR
{
    public class ModIOConfig : ScriptableObjectWithID, IValidateData
    {
        public AssetReferenceT<ScriptableObject> LiveEnvConfig;
        public AssetReferenceT<ScriptableObject> TestEnvConfig;
        public InputActionAsset ModIOBrowserInputActionsAsset;
        public AssetReferenceT<GameObject> BrowserPrefabAssetRef;
        public List<TranslationCacheEntry> TranslationKeysCache;
        /// <summary>
        /// Lowest mod.io SDK log level that is printed.
        /// </summary>
        public ModIO.LogLevel modIOLogCallbackLogLevel;
        
        /// <summary>
        /// Returns TestEnvConfig in every case, so code that loads EnvConfig gets the test
        /// environment asset.
        /// </summary>
        public AssetReferenceT<ScriptableObject> EnvConfig
        {
            get { return TestEnvConfig; }
        }

        #region IValidateData members
        /// <summary>
        /// In this class, only ValidateDataInternal writes these two properties, and it overwrites
        /// both on every run.
        /// </summary>
        public string ValidationText { get; set; }
        public LogLevel ValidationLevel { get; set; }
        #endregion
        #region Validation
        public void ValidateDataInternal(bool withRuntimeLog, UnityEngine.Object asset)
        {
            // Each unassigned reference adds one bulleted line; TranslationKeysCache and
            // modIOLogCallbackLogLevel are not checked.
            StringBuilder sb = new StringBuilder();
            if (LiveEnvConfig == null) sb.AppendLine($"- ModIO LiveEnvConfig has not been assigned.");
            if (TestEnvConfig == null) sb.AppendLine($"- ModIO TestEnvConfig has not been assigned.");
            if (ModIOBrowserInputActionsAsset == null) sb.AppendLine($"- ModIOBrowserInputActionsAsset has not been assigned.");
            if (BrowserPrefabAssetRef == null) sb.AppendLine($"- BrowserPrefabAssetRef has not been assigned.");
            
            // Any missing reference makes the result an Error. For example, with TestEnvConfig and
            // BrowserPrefabAssetRef unset, the text ends with those two lines after a newline.
            if (sb.Length > 0)
            {
                ValidationText = $"ModIO ({name}) is not correctly configured in the inspector. The following validations failed, resulting in some functionality not "+
                                $"working as intended:{System.Environment.NewLine}{sb}";
                ValidationLevel = LogLevel.Error;
            }
            else
            {
                ValidationText = $"ModIO ({name}) is correctly defined. No validation issues.";
                ValidationLevel = LogLevel.Information;
            }
            
            // The result is always stored on the asset; it goes to the load logger only when
            // withRuntimeLog is true.
            if (withRuntimeLog)
            {
                BELLENO.Core.Logging.Logger.LoadLogger.LogMessage(ValidationText, ValidationLevel);
            }
        }
        #endregion
    }
}
