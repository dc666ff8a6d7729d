using System;
using UnityEngine;
using UnityEngine.AddressableAssets;
using BELLENO.Core.Serialisation;
using BELLENO.Core.Localisation;
using BELLENO.Core.Logging;
using BELLENO.Core.Utils;
using BELLENO.Core;

namespace JALTETOR
{
    /// <summary>
    /// Data asset configuring a bookworm's timings, movement, rewards and capture prerequisites.
    /// </summary>
    public class BookwormDefinition : ScriptableObjectWithID, IHasLiteDefinition, IValidateData
    {
        [SerializeField] private BookwormLiteDefinition _liteDefinition;

        public LocalisedString Description;
        public AssetReferenceT<GameObject> PrefabRef;

        /// <summary>
        /// How long the Bookworm will stay underground before appearing
        /// </summary>
        public float HideMinTimeInSeconds = 15.0f;
        /// <summary>
        /// Range bounds are fed to Random.Range, which returns min when min equals max.
        /// </summary>
        public float HideMaxTimeInSeconds = 30.0f;
        /// <summary>
        /// How long the Bookworm will stay above the ground before going back underground
        /// </summary>
        public float PopupMinTimeInSeconds = 1.0f;
        public float PopupMaxTimeInSeconds = 3.0f;
        /// <summary>
        /// Maximum times the bookworm will appear above ground before hiding of again (abandoning level)
        /// </summary>
        public int MaxPopupCount = 4;
        /// <summary>
        /// Chance of the bookworm moving locations during its lifetime
        /// </summary>
        public float ChanceOfMoving = 0f;
        /// <summary>
        /// How far underground the bookworm will hide, so that it is not visible
        /// </summary>
        public float UndergroundMoveDistance = 75.0f;
        /// <summary>
        /// Challenges that must be met for the reward to be given
        /// when the Bookworm is captured
        /// </summary>
        [SerializeReference]
        public IPrerequisite[] Prerequisites;
        /// <summary>
        /// The reward player will receive for completle all challenges
        /// and capture the elusive Bookworm!
        /// </summary>
        [SerializeReference]
        public IReward[] Rewards;
        /// <summary>
        /// When true, a successful rewarded capture also raises a Captured campus event.
        /// </summary>
        public bool ContributeToAchievemnets = false;

        public LocalisedString LocalisedName => _liteDefinition.LocalisedName;

        public string DisplayName => LocalisedName;

        #region Validation
        public bool IsValid()
        {
            return ValidationText == null;
        }

        public float GetTimeToHide()
        {
            return UnityEngine.Random.Range(HideMinTimeInSeconds, HideMaxTimeInSeconds);
        }

        public float GetTimeToPopup()
        {
            return UnityEngine.Random.Range(PopupMinTimeInSeconds, PopupMaxTimeInSeconds);
        }

        public bool HasChanceOfMoving()
        {
            // True when a roll in 0 to 100 falls below ChanceOfMoving, so the default 0 never
            // returns true and 100 almost always does.
            return UnityEngine.Random.Range(0f, 100f) < ChanceOfMoving;
        }

        public string ValidationText { get; set; }

        public LogLevel ValidationLevel { get; set; }

        public void ValidateDataInternal(bool withRuntimeLog, UnityEngine.Object asset)
        {}
        #endregion

    }
}
