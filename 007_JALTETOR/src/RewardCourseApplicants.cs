/*
 * Describes a reward that pairs one course definition with an integer number of applicants. It is
 * given and taken back through the IReward members Apply and Unapply, which act on an entity
 * together with a Metagame.
 */
using BELLENO.Core.Localisation;
using UnityEngine;
using UnityEngine.AddressableAssets;
using Unity.Entities;

namespace JALTETOR
{
    public class RewardCourseApplicants : IReward
    {
        [SerializeField]
        private bool _displayInHUD = default;
        public CourseLiteDefinition Course = default;
        public int Applicants;
        
        public bool DisplayInHUD { get; }
        public AssetReferenceAtlasedSprite Icon { get; }
        public string DisplayText { get; }
        public string TypeText { get; }
        
        public bool Apply(Entity giver, Metagame metagame, bool showUnlockNotification) => default;
        
        public void Unapply(Entity taker, Metagame metagame) { }
    }
}
