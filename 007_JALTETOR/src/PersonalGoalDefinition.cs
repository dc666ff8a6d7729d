/*
 * Holds the authored settings for one kind of personal goal as a Unity ScriptableObject asset with
 * an ID. It also acts as the factory that turns those settings into a live PersonalGoal for a
 * given character entity through Create. Each subclass supplies text, icons and the action button
 * through the abstract getters. Timing, score, prerequisites and status effects are plain
 * serialized fields shared by every kind.
 */
using UnityEngine;
using UnityEngine.AddressableAssets;
using BELLENO.Core.Localisation;
using BELLENO.Core.Serialisation;
using Unity.Entities;

namespace JALTETOR
{
    public abstract class PersonalGoalDefinition : ScriptableObjectWithID
    {
        /// <summary>
        /// SerializeField makes Unity store these non-public strings in the asset, while other
        /// classes still cannot read them directly.
        /// </summary>
        [SerializeField]
        protected LocalisedString Name;

        [SerializeField]
        protected LocalisedString WantsMessage;

        [SerializeField]
        private LocalisedString[] FlavourDescriptions;

        public float TimeoutInDays;
        public float DesiredTimeInSeconds;
        public float GoalBoostScore;
        public bool HideStatusIcon;
        public bool Deprecated;

        /// <summary>
        /// The ID of the goods model the goal asks for (see JALTETORManager.ReferenceGoodsModelList).
        /// </summary>
        public int ReferenceModel;

        /// <summary>
        /// The asset the goal's widget is drawn from; a goal without one is shown plainly.
        /// </summary>
        public UnityEngine.Object uiData;

        /// <summary>
        /// SerializeReference lets each element be a different IPrerequisite implementation, stored
        /// in the asset together with its own type.
        /// </summary>
        [SerializeReference]
        public IPrerequisite[] Prerequisites;

        public CharacterStatusEffectBaseDefinition StatusEffectComplete;
        public CharacterStatusEffectBaseDefinition StatusEffectFailed;

        public abstract AssetReferenceAtlasedSprite GetIcon();
        public abstract string GetName();
        public abstract string GetTitle();
        public abstract string GetWantsMessage();
        public abstract string GetButtonText();
        /// <summary>
        /// Besides saying whether the button is valid, this reports through the out parameters the
        /// icon and text of what the button requires.
        /// </summary>
        public abstract bool IsButtonValid(out AssetReferenceAtlasedSprite requiresIcon, out string requiresText);

        public float TimeoutInSeconds
        {
            get
            {
                return default;
            }
        }

        public string GetDescription(int seed) {
            return default;
        }
        public abstract PersonalGoal Create(Entity character);

        public virtual bool IsValid(CharacterInstance character)
        {
            return default;
        }
    }
}
