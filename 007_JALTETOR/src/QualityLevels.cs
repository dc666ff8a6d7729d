namespace JALTETOR
{
    /// <summary>
    /// The graphics quality levels.
    /// </summary>
    public class QualityLevels
    {
        /// <summary>
        /// Auto is the first value, so an unset level reads as Auto.
        /// </summary>
        public enum QualityLevel
        {
            Auto,
            VeryLow,
            Low,
            Medium,
            High,
            VeryHigh,
            Switch,
            PS4,
            PS5,
            XboxOne,
            XboxSeriesX,
        }
    }
}
