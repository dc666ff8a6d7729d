/*
 * Defines a staff qualification: its display texts, icons, levels, XP, rate, salary and
 * training-cost tuning, the modifiers it grants and its training paths per group. A lighter
 * definition holds only an ID, a name and an icon. Qualification pairs one definition with an XP
 * record, a consumable flag and attribute flags, and reads its display keys and icon from the
 * definition. Qualifications gathers a staff member's Qualification entries in a list and answers
 * lookups, rates, XP and levels by definition or by ID. The shown helpers guard against missing
 * definitions, modifiers and attribute arrays and return empty or null results instead.
 */
using System;
using System.Runtime.InteropServices;
using System.Collections.Generic;
using JALTETOR;
using BELLENO.Core;
using BELLENO.Core.Logging;
using BELLENO.Core.Localisation;
using BELLENO.Core.Serialisation;
using BELLENO.Core.Utils;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR
{
    public partial class QualificationDefinition : ScriptableObjectWithID, ICharacterModifierContainer, IHasLiteDefinition, IValidateData
    {
        public int Trait;
        
        // Fields
        [SerializeField]
        private QualificationLiteDefinition _liteDefinition;
        /// <summary>
        /// May be left null. GetFlavorText then returns an empty string, and
        /// Qualification.DisplayDesc2 returns null.
        /// </summary>
        public LocalisedString FlavorText;

        /// <summary>
        /// The long description, shown in the qualification's inspector.
        /// </summary>
        public LocalisedString DescriptionLong;

        /// <summary>
        /// The kind of staff work the qualification is for.
        /// </summary>
        public QualificationSkillClass skillClass;

        /// <summary>
        /// The level this qualification stands for, and the level a trainee must reach first.
        /// </summary>
        public int Level;
        public int LevelReq;
        public bool HasSkill;

        /// <summary>
        /// The staff role the qualification belongs to; training pages are matched on it.
        /// </summary>
        public int Role;

        /// <summary>
        /// The localisation terms of the qualification's name and of its level.
        /// </summary>
        public string NameKey;
        public string LevelKey;

        /// <summary>
        /// Returns string.Empty rather than null when FlavorText is unset. Otherwise it returns the
        /// localised text of the current language.
        /// </summary>
        public string GetFlavorText()
        {
            return FlavorText != null ? FlavorText.GetLocalisedString() : string.Empty;
        }

        [SerializeField]
        private LocalisedString ShortDescription;
        /// <summary>
        /// When false, GetFormattedQualLevelDisplayTextOrDefault leaves the level out and returns
        /// the display name alone, whatever level it is given.
        /// </summary>
        public bool DisplaySkillLevel;
        public bool DisplaySkillAsAdditive;
        public LocalisedString SkillText;
        public Sprite IconFlat;
        public AssetReferenceAtlasedSprite IconFlatReference;
        /// <summary>
        /// Never null. When IconFlatReference is unset, each read builds a new, empty
        /// AssetReferenceAtlasedSprite, so two reads without a reference give two different
        /// instances.
        /// </summary>
        public AssetReferenceAtlasedSprite IconReferenceSafe => IconFlatReference ?? new AssetReferenceAtlasedSprite();
        /// <summary>
        /// Starts as a new empty LocalisedString, so it is non-null unless a caller sets it to
        /// null.
        /// </summary>
        public LocalisedString ProfessionRole { get; set; } = new LocalisedString();
        /// <summary>
        /// Returns the definition itself, so a qualification is its own requirement and never
        /// points to a different definition.
        /// </summary>
        public QualificationDefinition QualificationRequirement => this;
        public Sprite ScreenshotImage;
        public AssetReferenceAtlasedSprite ScreenshotImageReference;
        public StaffDefinition[] StaffTypes;
        public bool IsCourseQualification;
        public int MaxXPLevel;
        public float PerLevelXP;
        public float BaseLevelXP;
        public float BaseRate;
        public float RateIncreasePerLevel;
        public float MinHappinessMultiplier;
        public float MaxHappinessMultiplier;
        public int BaseSalaryIncrease;
        public int SalaryIncreasePerLevel;
        public int TrainingCostBase;
        public int TrainingCostPerLevel;
        public StaffTrainingDefinition[] StaffTraining;
        /// <summary>
        /// Unity stores each element by reference with its concrete type, so the array can hold
        /// different CharacterModifier subclasses and null entries.
        /// </summary>
        [SerializeReference]
        public CharacterModifier[] Modifiers;
        [SerializeField]
        private SimpleCurveEvaluator _maxTrainingLevel;

        // Properties
        public LocalisedString Name { get; }
        public AssetReferenceAtlasedSprite Icon { get; }
        public string DisplayName { get; }
        public string ShortDescriptionDisplay { get; }

        /// <summary>
        /// The names of the modifiers this qualification gives, one a line, as their HUD shows them.
        /// </summary>
        public string GetModifierDescription()
        {
            // Collects one name per modifier that reports a usable HUD name. Modifiers that report
            // none are left out, not given blank lines.
            var lines = new List<string>();
            // A null Modifiers array gives an empty string, the same result as an array where no
            // modifier has a name.
            if (Modifiers != null)
            {
                foreach (var modifier in Modifiers)
                {
                    // Both start as null and are passed by ref, so only what GetHUDDisplay writes
                    // is seen. The icon is filled but then discarded.
                    string name = null;
                    AssetReferenceAtlasedSprite icon = null;
                    // Skips null entries, modifiers whose GetHUDDisplay returns false, and names
                    // that come back null or empty. The null check comes first, so GetHUDDisplay
                    // is never called on a null element.
                    if (modifier != null && modifier.GetHUDDisplay(ref name, ref icon) && !string.IsNullOrEmpty(name))
                    {
                        lines.Add(name);
                    }
                }
            }
            // The separator goes only between names. For example, names "A" and "B" give "A\nB",
            // with no trailing newline, and a single name comes back unchanged.
            return string.Join("\n", lines);
        }

        /// <summary>
        /// The training path of the given group (an index into StaffTraining); null when there is none.
        /// </summary>
        public StaffTrainingDefinition GetTrainingPathData(int group) =>
            StaffTraining != null && group >= 0 && group < StaffTraining.Length ? StaffTraining[group] : null;

        /// <summary>
        /// The display name followed by the level when the level is shown; the name alone
        /// otherwise.
        /// </summary>
        public string GetFormattedQualLevelDisplayTextOrDefault(int level)
        {
            // Adds a space and the number only when DisplaySkillLevel is set and the level is
            // positive. For example, with a display name of "Surgery", level 2 gives "Surgery 2",
            // while level 0 or -1 gives "Surgery".
            return DisplaySkillLevel && level > 0 ? $"{DisplayName} {level}" : DisplayName;
        }

        // Methods

        public int GetNextUniversityLevel(int universityLevel)
        {
            var result = default(int);
            return result;
        }

        public int GetLevelForTraining(int staffLevel)
        {
            var result = default(int);
            return result;
        }

        public int GetMaxTrainingLevel(int universityLevel)
        {
            var result = default(int);
            return result;
        }

        public int TrainingCost(StaffInstance staff)
        {
            var result = default(int);
            return result;
        }

        public StaffTrainingDefinition GetTrainingDefinition(StaffInstance staff)
        {
            return default(StaffTrainingDefinition);
        }

        public int GetID()
        {
            var result = default(int);
            return result;
        }

        public CharacterModifier[] GetCharacterModifiers()
        {
            return default(CharacterModifier[]);
        }

        public string GetCharacterModifierContainerDisplayName()
        {
            return default(string);
        }

        public string ValidationText { get; set; }
        public LogLevel ValidationLevel { get; set; }

        public void ValidateDataInternal(bool withRuntimeLog, UnityEngine.Object asset)
        {
        }

        public bool IsValidStaffType(StaffDefinition definition)
        {
            var result = default(bool);
            return result;
        }

        public bool IsValidStaffType(StaffType staffType)
        {
            var result = default(bool);
            return result;
        }

        public bool StaffTypesMatch(QualificationDefinition qualification)
        {
            var result = default(bool);
            return result;
        }

        public string GetSkillLevelText(int level)
        {
            return default(string);
        }

        public string GetSkillRateText(float skillRate)
        {
            return default(string);
        }

        private string GetShortDescriptionText()
        {
            return default(string);
        }
    }
    public class QualificationLiteDefinition : ScriptableObjectWithID, IEquatable<QualificationDefinition>, ILiteDefinition
    {
        // Fields
        public int DefinitionID;
        /// <summary>
        /// Explicit interface implementation. Reading or writing DefinitionID through
        /// ILiteDefinition goes to the public DefinitionID field, so both views always hold the
        /// same value.
        /// </summary>
        int ILiteDefinition.DefinitionID { get => DefinitionID; set => DefinitionID = value; }
        public LocalisedString Name;
        public Sprite Icon;
        public AssetReferenceAtlasedSprite IconReference;

        // Properties
        public string DisplayName { get; }

        // Methods

        public bool Equals(QualificationDefinition other)
        {
            var result = default(bool);
            return result;
        }

        private int LiteDefinitionID
        {
            get => default(int);

            set
            {
                return;
            }
        }
    }
    public partial class Qualification
    {
        // Fields
        public XPLevel XP;
        /// <summary>
        /// Each Display property below reads through this reference with null-conditional access,
        /// so a null Definition yields null, not an exception.
        /// </summary>
        public QualificationDefinition Definition;
        public bool LevelledUpThisYear;
        public bool IsConsumable;
        public EQualificationAttributes[] Attributes;

        // Term keys of the definition's texts, and its icon; null without a definition.
        public string DisplayName => Definition?.NameKey;
        /// <summary>
        /// Also null when the definition exists but its DescriptionLong is null. The same holds for
        /// DisplayDesc2 with FlavorText.
        /// </summary>
        public string DisplayDesc1 => Definition?.DescriptionLong?.Key;
        public string DisplayDesc2 => Definition?.FlavorText?.Key;
        public AssetReferenceAtlasedSprite DisplayIcon => Definition?.IconFlatReference;

        public bool HasAttribute(EQualificationAttributes attribute)
        {
            // A null Attributes array means the qualification has no attributes and returns false.
            // Otherwise Array.IndexOf scans the array linearly with default equality, so duplicate
            // entries are harmless and the first match is enough.
            return Attributes != null && Array.IndexOf(Attributes, attribute) >= 0;
        }

        // Methods

        public string GetSkillText([Optional] int? nextLevel)
        {
            return default(string);
        }

        private float GetRate(int level)
        {
            var result = default(float);
            return result;
        }
    }
    public partial class Qualifications
    {
        public EStaffRank CurrentRank { get; set; }
        public QualificationInstance GetQualificationInstance(QualificationDefinition definition) => default(QualificationInstance);
        public void CheckForRankUp()
        {
        }
        // Fields
        public const int Max = 3;
        /// <summary>
        /// The backing list that the indexer, the slot methods and the enumerator are built around.
        /// </summary>
        private List<Qualification> _qualifications;

        // Properties
        public int NumSlots { get; }
        public Qualification this[int index] { get => default(Qualification); }

        // Methods

        public Qualification AddSlot(QualificationDefinition qualification)
        {
            return default(Qualification);
        }

        public bool TryGet(int id, out Qualification result)
        {
            var ret = default(bool);
            result = default(Qualification);
            return ret;
        }

        public bool TryGet(QualificationDefinition definition, out Qualification result)
        {
            var ret = default(bool);
            result = default(Qualification);
            return ret;
        }

        public float GetRate(QualificationDefinition definition)
        {
            var result = default(float);
            return result;
        }

        public void Increase(StaffInstance staff, int id, float amount)
        {
        }

        public XPLevel GetXP(int id)
        {
            return default(XPLevel);
        }

        public XPLevel GetXP(QualificationDefinition definition)
        {
            return default(XPLevel);
        }

        /// <summary>
        /// The level reached in the qualification with the id.
        /// </summary>
        public int GetLevel(int id)
        {
            // Delegates to GetXP(int) and reads its Level, so a level lookup by ID follows exactly
            // the same lookup as an XP lookup by ID.
            return GetXP(id).Level;
        }

        public bool Contains(QualificationDefinition definition)
        {
            // A null definition returns false without calling HasQualification. Otherwise the
            // check uses the definition's ID through the int overload, not the
            // HasQualification(QualificationDefinition) overload.
            return definition != null && HasQualification(definition.ID);
        }

        public bool HasQualification(int id)
        {
            var result = default(bool);
            return result;
        }

        public bool HasQualification(QualificationDefinition definition)
        {
            var result = default(bool);
            return result;
        }

        public bool IsQualifiedIn(int id)
        {
            var result = default(bool);
            return result;
        }

        public bool IsQualifiedIn(QualificationDefinition definition)
        {
            var result = default(bool);
            return result;
        }

        public int TotalLevel
        {
            get
            {
                var result = default(int);
                return result;
            }
        }

        /// <summary>
        /// Returns List's own struct enumerator type, so a foreach over a Qualifications instance
        /// binds to it by pattern and does not box the enumerator through IEnumerable.
        /// </summary>
        public List<Qualification>.Enumerator GetEnumerator()
        {
            return default(List<Qualification>.Enumerator);
        }

        public bool HasFreeSlot()
        {
            var result = default(bool);
            return result;
        }

        public void RemoveLast()
        {
        }

        public Qualification FindWithModifier<T>(out T modifierResult)
            where T : QualificationModifier
        {
            modifierResult = default(T);
            return default(Qualification);
        }

        public void Save(ref DynamicArray<QualificationSaveData> saveData)
        {
        }

        public bool TryGetCourseQualification(out Qualification result)
        {
            var ret = default(bool);
            result = default(Qualification);
            return ret;
        }
    }
}
