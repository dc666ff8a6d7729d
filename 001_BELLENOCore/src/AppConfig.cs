/*
 * Gathers app-wide settings in one asset: nested configs for achievements, logging, input and
 * analytics, plus a fade speed, staff and student count thresholds, and addressable references to
 * a text asset, debug materials and UI prefabs. It has no methods and keeps every value in a
 * public field that Unity serializes with the asset, so values saved in the asset override the
 * field initializers.
 */
using System;
using BELLENO.Core.Analytics;
using BELLENO.Core.Input;
using BELLENO.Core.Logging;
using BELLENO.Core.Serialisation;
using BELLENO.Core.Utils;
using UnityEngine;
using Object = UnityEngine.Object;

namespace BELLENO.Core
{
    public class AppConfig : ScriptableObjectWithID
    {
        public AchievementDataConfig AchievementConfig;
        public LoggerConfig          LoggerConfig;
        public InputManagerConfig InputManagerConfig;
        public AnalyticsManagerConfig AnalyticsManagerConfig;

        /// <summary>
        /// An addressable reference only points at the asset, so the TextAsset has to be loaded
        /// through Addressables before its text can be read.
        /// </summary>
        public UnityEngine.AddressableAssets.AssetReferenceT<TextAsset> _configIniFile;

        public float                  ScreenFadeSpeed = 0.2f;

        public GOOSE.GraphEditorConfig GooseGraphEditorConfig;

        public int TooltipReportedMaxStaffLow;
        public int TooltipReportedMaxStaffHigh;
        public int TooltipReportedMaxStudentsLow;
        public int TooltipReportedMaxStudentsMedium;
        public int TooltipReportedMaxStudentsHigh;
        public int MaxStaffUnlimited;
        public int MaxStudentsUnlimited;
        public int MaxGhostsUnlimited;
        public int MaxPatientsUnlimited;

        public UnityEngine.AddressableAssets.AssetReferenceT<Material> MaterialDebugLineZOn;
        public UnityEngine.AddressableAssets.AssetReferenceT<Material> MaterialDebugLineZOff;

        public UnityEngine.AddressableAssets.AssetReferenceT<GameObject> ErrorDialogPrefab;

        public UnityEngine.AddressableAssets.AssetReferenceT<GameObject> ConsoleUIPrefab;
        public UnityEngine.AddressableAssets.AssetReferenceT<GameObject> GraphyPrefab;
    }
}
