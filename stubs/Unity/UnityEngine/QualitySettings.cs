// Stand-in for the Unity engine's UnityEngine.QualitySettings, not the real one: only the members this project calls.
using UnityEngine.Rendering;

namespace UnityEngine
{
    /// <summary>The quality settings, held as values.</summary>
    public static class QualitySettings
    {
        private static string[] s_Names = { "Low", "Medium", "High" };
        private static int s_Level = 2;

        public static string[] names => (string[])s_Names.Clone();
        public static int vSyncCount { get; set; } = 1;
        public static int masterTextureLimit { get; set; }
        public static float lodBias { get; set; } = 1f;
        public static AnisotropicFiltering anisotropicFiltering { get; set; } = AnisotropicFiltering.Enable;
        public static SkinWeights skinWeights { get; set; } = SkinWeights.FourBones;
        public static float shadowDistance { get; set; } = 150f;
        public static int streamingMipmapsMaxFileIORequests { get; set; } = 1024;
        public static RenderPipelineAsset renderPipeline { get; set; }

        public static void SetQualityLevel(int index) => SetQualityLevel(index, true);

        /// <summary>
        /// Only stores the index; Unity also applies that level's settings.
        /// </summary>
        public static void SetQualityLevel(int index, bool applyExpensiveChanges) => s_Level = Mathf.Clamp(index, 0, s_Names.Length - 1);
    }
}
