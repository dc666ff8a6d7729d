/*
 * Club definition database asset built on DefinitionDatabase<ClubDefinition>, adding a prestige
 * decay duration defaulting to 4 months, a recruitment multiplier of 0.1 and prestige levels.
 */
using BELLENO.Core;
using Unity.Mathematics;
using UnityEngine;
using UnityEngine.AddressableAssets;
using BELLENO.Core.Serialisation;

namespace JALTETOR
{
    [CreateAssetMenu(fileName = "ClubDatabase", menuName = "BELLENO/Config/JALTETOR/Club/ClubDatabase", order = 1)]
    public class ClubManagerConfig : DefinitionDatabase<ClubDefinition>
    {
        public float PrestigeDecayDurationInMonths = 4f;
        public float RecruitmentItemMannedMultiplier = 0.1f;
        public ClubPrestigeLevel[] PrestigeLevels;
    }
}
