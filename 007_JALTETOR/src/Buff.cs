/*
 * Holds one timed buff: its type, the ID it targets, a percent amount, a total length in days, the
 * time still remaining, and a flag marking it for destruction.
 */
using UnityEngine;

namespace JALTETOR
{
    public class Buff
    {
        public readonly EBuffType BuffType;
        public readonly int       TargetID;
        public readonly float     AmountPercent;

        private float _durationDays;
        private float _durationSecsRemaining;
        private bool  _bDestroyPending;

        public float DurationDays => _durationDays;
        public float DurationSecsRemaining => _durationSecsRemaining;
        /// <summary>
        /// Remaining time is stored apart from DurationDays and turned into days here by scaling
        /// with Time2.FixedTimestepInv and dividing by Time2.SECONDS_PER_DAY.
        /// </summary>
        public float DurationDaysRemaining => _durationSecsRemaining * Time2.FixedTimestepInv / Time2.SECONDS_PER_DAY;

        public bool DestroyPending => _bDestroyPending;
    }
}
