/*
 * Base for award definitions stored as ScriptableObjects with an ID. It holds names, icons in both
 * direct and addressable form, a score range and rewards. Subclasses decide when an award is
 * complete and which character, if any, won it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BELLENO.Core.Localisation;
using BELLENO.Core.Serialisation;
using UnityEngine;
using UnityEngine.AddressableAssets;
using Object = UnityEngine.Object;

namespace JALTETOR
{
    public abstract class Award : ScriptableObjectWithID
    {
        public AwardType Type;

        public LocalisedString Name;
        public LocalisedString FlavorText;

        public List<LocalisedString> RivalWinnerNames;

        public Sprite IconEmpty;
        public Sprite IconComplete;

        public AssetReferenceAtlasedSprite IconEmptyReference;
        public AssetReferenceAtlasedSprite IconCompleteReference;

        public float MinScoreThreshold;
        public float MaxScoreThreshold;

        [SerializeReference]
        public IReward[] Rewards;

        /// <summary>
        /// Returns whether the award is complete and passes the winning character out.
        /// </summary>
        public abstract bool IsComplete(out CharacterInstance character);

        public string GetRivalName()
        {
            // Needs at least one rival name; the chosen LocalisedString is returned through its
            // conversion to string.
            var pos = Utility.Random.Next(0, RivalWinnerNames.Count);

            return RivalWinnerNames[pos];
        }

        public abstract string GetDebugInfo();

        public abstract void RewardGiven();

        public void GiveRewards() { }
        public void IncrementCount() { }
        public bool PrerequisitesPass() => default;
        /// <summary>
        /// Returns the ID that comes from ScriptableObjectWithID.
        /// </summary>
        public int GetDefID() => ID;
    }
}
