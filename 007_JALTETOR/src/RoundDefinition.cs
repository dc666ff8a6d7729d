using BELLENO.Core.Serialisation;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// One round of a challenge event: the scores its medals need and how its results are shown.
    /// </summary>
    public class RoundDefinition : ScriptableObjectWithID
    {
        /// <summary>
        /// Lowest scores for the medals of a win/lose round.
        /// </summary>
        public Vector2Int medalMinimumsWinLoose;

        /// <summary>
        /// Lowest scores for the medals of the other rounds.
        /// </summary>
        public Vector2Int medalMinimumsFD;

        /// <summary>
        /// True when the results show the alternate round layout instead of the usual one.
        /// </summary>
        public bool overrideRoundsInResults;
    }
}
