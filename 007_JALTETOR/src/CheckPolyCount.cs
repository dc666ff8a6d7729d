namespace JALTETOR
{
    /// <summary>
    /// Checks that the loaded video preferences name a quality level that can be used.
    /// </summary>
    public static class CheckPolyCount
    {
        /// <summary>
        /// False when the level must change: Auto is replaced by the recommended level unless
        /// auto-detection is disabled. foundQualityLevel is the level to use; messages tells why.
        /// </summary>
        public static bool ValidateGraphicsSettingsAreAllowed(LocalPreferences.VideoPreferences video, out string messages, out QualityLevels.QualityLevel foundQualityLevel, bool disableQualityAutodetect)
        {
            messages = null;
            foundQualityLevel = video.LastSelectedQualityLevel;
            if (foundQualityLevel == QualityLevels.QualityLevel.Auto && !disableQualityAutodetect)
            {
                foundQualityLevel = LocalPreferences.VideoPreferences.DetermineRecommendedQualityLevel();
                messages = "Quality level detected as " + foundQualityLevel;
                return false;
            }
            return true;
        }
    }
}
