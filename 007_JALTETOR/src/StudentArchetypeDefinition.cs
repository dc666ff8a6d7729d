using System;
using UnityEngine;
using UnityEngine.Serialization;
using UnityEngine.AddressableAssets;
using BELLENO.Core.Serialisation;
using BELLENO.Core.Localisation;
using I2.Loc;
using BELLENO.Core.Logging;

namespace JALTETOR
{
    /// <summary>
    /// Data container for StudentArchetype rules to create students
    /// </summary>
    public class StudentArchetypeDefinition : ScriptableObjectWithID, IHasLiteDefinition, BELLENO.Core.Utils.IValidateData
    {
        #region Fields

        /// <summary>
        /// Lite definition containing light weight data
        /// </summary>
        [SerializeField]
        StudentArchetypeLiteDefinition _liteDefinition;

        /// <summary>
        /// Profile photo background image
        /// </summary>
        [SerializeField]
        Texture2D _profilePhotoBackground;

        /// <summary>
        /// Display name to show on UI
        /// </summary>
        [FormerlySerializedAs("DisplayName")]
        public LocalisedString DisplayDescriptionM;

        /// <summary>
        /// Display name to show on UI
        /// </summary>
        public LocalisedString DisplayDescriptionF;

        /// <summary>
        /// Student definition
        /// </summary>
        public StudentDefinition Definition;

        /// <summary>
        /// Emote IDs
        /// </summary>
        public string[] EmoteIDs;

        /// <summary>
        /// Character module for male
        /// </summary>
        public CharacterModule ModuleMaleNewSystem;

        /// <summary>
        /// Character module for female
        /// </summary>
        public CharacterModule ModuleFemaleNewSystem;

        /// <summary>
        /// Status effects to inherit
        /// </summary>
        public CharacterStatusEffectBaseDefinition[] StatusEffects;

        /// <summary>
        /// A list of personal goals that a student can have
        /// </summary>
        public PersonalGoalsList[] PersonalGoals;

        /// <summary>
        /// Character module for naked body
        /// </summary>
        public CharacterModuleMod ModuleNaked;

        /// <summary>
        /// Character module for naked body for naturist
        /// </summary>
        public CharacterModuleMod ModuleNakedNaturist;

        /// <summary>
        /// Personality traits directly assigned
        /// </summary>
        public CharacterTraitDefinition[] Traits;

        /// <summary>
        /// The min number of random traits to add to this student from the random trait pool
        /// </summary>
        public int RandomTraitsMin;
        
        /// <summary>
        /// The max number of random traits to add to this student from the random trait pool
        /// </summary>
        public int RandomTraitsMax;

        /// <summary>
        /// Pool of personality traits that this student might be randomly assigned
        /// </summary>
        public CharacterTraitsList RandomTraits;

        /// <summary>
        /// A list of clubs that this student archetype has a preference towards when
        /// deciding whether to join a club. Any clubs not specified will default to 1.0f
        /// </summary>
        public ClubPreference[] ClubPreferences;

        /// <summary>
        /// An optional status effect to automatically add when a student passes a year
        /// (defined in the CurriculumYearDefinition), without specified statuses
        /// </summary>
        public CharacterStatusEffectBaseDefinition StatusEffectPassedYear;

        /// <summary>
        /// Defines which archetypes can be named with a custom name
        /// </summary>
        public float ChanceOfNameOverride;
        /// <summary>
        /// Names come from this config only when ChanceOfNameOverride allows it; GenerateName reads
        /// from it.
        /// </summary>
        public NameGeneratorConfig NamesOverride;

        /// <summary>
        /// A preference for which room a student of this archetype will choose to sit in
        /// </summary>
        public RoomType[] PreferredRooms;

        #endregion

        #region Properties

        /// <summary>
        /// The icon is exposed at archetype level, while the icon data itself sits on the lite
        /// definition.
        /// </summary>
        public AssetReferenceAtlasedSprite Icon
        {
            get { return default; }
        }

        /// <summary>
        /// Get background photo for student
        /// </summary>
        public Texture2D ProfilePhotoBackground
        {
            get { return default; }
        }

        /// <summary>
        /// Get corresponding alias
        /// </summary>
        public LocalisedString GetDisplayName(ESex sex)
        { return default; }

        /// <summary>
        /// This is the description counterpart to GetDisplayName, chosen by sex between
        /// DisplayDescriptionM and DisplayDescriptionF.
        /// </summary>
        public LocalisedString GetDisplayDescription(ESex sex)
        { return default; }

        /// <summary>
        /// Generate a new name from the archetype's NamesOverride
        /// </summary>
        public CharacterName GenerateName(ESex sex)
        { return default; }

        /// <summary>
        /// Get the preference multiplier for a given club
        /// </summary>
        public float GetClubPreference (ClubDefinition club)
        { return default; }
        #endregion

        /// <summary>
        /// The class is marked Serializable so Unity can store the ClubPreferences array inline in
        /// the asset.
        /// </summary>
        [Serializable]
        public class ClubPreference
        {
            /// <summary>
            /// Clubs not listed in ClubPreferences use a multiplier of 1.0f, so a value of 1 here
            /// behaves the same as leaving the club out.
            /// </summary>
            public float Multiplier;
            public ClubDefinition Club;
        }

        // BELLENO.Core.Utils.IValidateData implementation
        public string ValidationText
        { get; set;}
        /// <summary>
        /// Together with ValidationText, this holds the result of the most recent
        /// ValidateDataInternal run.
        /// </summary>
        public LogLevel ValidationLevel
        { get; set;}
        public void ValidateDataInternal(bool withRuntimeLog, UnityEngine.Object asset)
        { }
    }
}
