using BELLENO.Core.Localisation;

namespace JALTETOR
{
    /// <summary>
    /// The score of the level being played.
    /// </summary>
    public class DirectorScore
    {
        public int Value { get; private set; }

        /// <summary> Adds the points to the score; the label names what they were scored for. </summary>
        public void UpdateScoreWithResult(LocalisedString label, int points, bool notify)
        {
            Value += points;
        }
    }
}
