using UnityEngine;
using Entities=Unity.Entities;
using BELLENO.Core.Localisation;
using BELLENO.Core.Utils;
using Unity.Entities;

namespace JALTETOR
{
    public partial class StudentDefinition : CharacterDefinition
    {
        /// <summary>
        /// MinXP and MaxXP give the range of experience a student of this definition is given.
        /// </summary>
        public float MinXP;

        public float MaxXP;

        /// <summary>
        /// BaseLevelXP and PerLevelXP together set how much experience each level costs.
        /// </summary>
        public float PerLevelXP;

        public float BaseLevelXP;

        /// <summary>
        /// A list of intervals for when an interest should be unlocked. New interests are unlocked
        /// evenly across the thresholds
        /// </summary>
        public int[] InterestUnlockThresholds;
    }
}
