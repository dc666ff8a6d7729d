/*
 * Defines a club as a data asset whose name and icon come from a linked lite definition, while its
 * own fields hold recruitment, XP, attractiveness and need tuning, a perk, level tiers and a list
 * of status effect IDs. A level number is mapped to a tier by scanning Levels in array order for
 * the first entry whose MaxLevel is at least that number. GetLevel, ApplyPerks and RemovePerks all
 * use this rule. ApplyPerks and RemovePerks act on that one tier's traits and campus modifiers,
 * and ApplyEndEffects appends the configured effects to a character's entity.
 */
using System;
using JALTETOR.UI;
using BELLENO.Core.Localisation;
using BELLENO.Core.Logging;
using BELLENO.Core.Serialisation;
using BELLENO.Core.Utils;
using Unity.Entities;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR
{
    public class ClubDefinition : ScriptableObjectWithID, IHasLiteDefinition, IValidateData
    {
        /// <summary>
        /// Name, Icon and DisplayName all read through this reference, so it must be assigned
        /// before any of them is used.
        /// </summary>
        [SerializeField]
        private ClubLiteDefinition _liteDefinition;
        public LocalisedString Name => _liteDefinition.LocalisedName;
        public AssetReferenceAtlasedSprite Icon => _liteDefinition.IconReference;

        /// <summary>
        /// Returns the same reference as Icon.
        /// </summary>
        public AssetReferenceAtlasedSprite GetIconSprite() => Icon;
        
        /// <seealso cref="ClubLiteDefinition.DisplayName"/>
        public string DisplayName => _liteDefinition.DisplayName;
        
        public LocalisedString Description;

        public float RecruitmentTime;
        
        public int XPMaxLevel;
        public float XPPerLevel;
        public float XPBaseLevel;
        
        public float BaseAttractiveness;
        public float JoinClubNeedModifier; 
        public float ClubNeedChangeOverTime;
        
        public float NeedSatisfaction;
        public float ActivityXP;

        public LocalisedString PerkName;
        public LocalisedString PerkDescription;
        public Sprite PerkIcon;
        public AssetReferenceAtlasedSprite PerkIconReference;

        /// <summary>
        /// Tiers are matched in array order by MaxLevel, so a level only reaches its intended tier
        /// when entries are in ascending MaxLevel order.
        /// </summary>
        public ClubLevel[] Levels;

        /// <summary>
        /// Status effect IDs, each resolved through the character status effect database by
        /// ApplyEndEffects.
        /// </summary>
        public int[] EndStatusEffects;
        

        [Serializable]
        public class ClubLevel
        {
            public int MaxLevel;
            public ActivityDefinition Activity;
            public RoomType ActivityRoom;
            public GameItemLiteDefinition ActivityItem;

            public CharacterTraitDefinition[] Perks;

            [SerializeReference]
            public CampusModifier[] CampusModifiers;
            
            public LocalisedString[] FlavourQuotes;
        }

        /// <summary>
        /// Example: with MaxLevel values 3, 6 and 10, level 5 returns the second tier and level 10
        /// the third. Level 11 matches none and returns null, and any level of 0 or less returns
        /// the first tier.
        /// </summary>
        public ClubLevel GetLevel(int level)
        {
            for(int i = 0; i < Levels.Length; i++)
            {
                if(Levels[i].MaxLevel >= level)
                {
                    return Levels[i];
                }
            }

            return null;
        }
        
        /// <summary>
        /// Applies only the single tier chosen by the same rule as GetLevel, because the loop
        /// breaks after the first match, so lower tiers' perks are not added. Perks the student
        /// already has are skipped, which avoids duplicates, and each added trait is tagged with
        /// the XP source. A level above every MaxLevel applies nothing.
        /// </summary>
        public void ApplyPerks(StudentInstance student, int level)
        {
            foreach (ClubLevel clubLevel in Levels)
            {
                if (level <= clubLevel.MaxLevel)
                {
                    if (clubLevel.Perks != null)
                    {
                        foreach (CharacterTraitDefinition perk in clubLevel.Perks)
                        {
                            if (!student.Traits.Contains(perk))
                            {
                                student.AddNewCharacterTrait(perk, CharacterTrait.Source.XP);
                            }
                        }
                    }
                    
                    if (clubLevel.CampusModifiers != null)
                    {
                        CampusModifier[] toApply = new CampusModifier[clubLevel.CampusModifiers.Length];
                        for(int i = 0; i < toApply.Length; i++)
                        {
                            toApply[i] = clubLevel.CampusModifiers[i].ToImutable();
                        }
                        student.Data.StudentComponent.AddCampusModifiers(toApply);
                    }

                    break;
                }
            }
        }
        
        /// <summary>
        /// Mirrors ApplyPerks for the same tier. The trait list is copied to an array first so
        /// traits can be removed while the copy is walked.
        /// </summary>
        public void RemovePerks(StudentInstance student, int level)
        {
            foreach (ClubLevel clubLevel in Levels)
            {
                if (level <= clubLevel.MaxLevel)
                {
                    if (clubLevel.Perks != null)
                    {
                        CharacterTrait[] traits = student.Traits.ToArray();
                        foreach (CharacterTraitDefinition perk in clubLevel.Perks)
                        {
                            foreach (CharacterTrait trait in traits)
                            {
                                // Only traits whose source is XP are removed, matching the source
                                // ApplyPerks adds its traits with.
                                if (trait.TraitSource == CharacterTrait.Source.XP && trait.TraitDefinition == perk)
                                {
                                    student.RemoveCharacterTrait(trait);
                                }
                            }
                        }
                    }
                    
                    if (clubLevel.CampusModifiers != null)
                    {
                        // Modifiers are converted with ToImutable exactly as in ApplyPerks before
                        // they are passed for removal.
                        CampusModifier[] toApply = new CampusModifier[clubLevel.CampusModifiers.Length];
                        for(int i = 0; i < toApply.Length; i++)
                        {
                            toApply[i] = clubLevel.CampusModifiers[i].ToImutable();
                        }
                        student.Data.StudentComponent.RemoveCampusModifiers(toApply);
                    }

                    break;
                }
            }
        }
        
        /// <summary>
        /// Gets or adds the StatusEffect buffer on the character's entity, then appends one hidden
        /// effect per ID in EndStatusEffects, with the character itself as the applier. Effects
        /// already in the buffer are left in place.
        /// </summary>
        public void ApplyEndEffects(CharacterInstance character)
        {
            CharacterStatusEffectDatabase db = GameData.Instance.Database.CharacterStatusEffectsDatabase;
            DynamicBuffer<StatusEffect> effectBuffer = BELLENO.Core.Entities.EntityManager.EnsureHasComponent<StatusEffect>(character.CharacterStateComponent.Self);
            foreach (int effectID in EndStatusEffects)
            {
                effectBuffer.Add(new StatusEffect
                {
                    Definition = db.Find(effectID),
                    Applier = character.CharacterStateComponent.Self,
                    IsVisible = false,
                });
            }
        }
        
        public string ValidationText { get; set; }
        public LogLevel ValidationLevel { get; set; }
        public void ValidateDataInternal(bool withRuntimeLog, UnityEngine.Object asset)
        {
            // Always reports no issues; neither the flag nor the asset is inspected.
            ValidationLevel = LogLevel.None;
        }

        public System.Collections.Generic.IList<ActivityDefinition> CustomActivities;
        public ActivityDefinition GetActivityDefinition(object arg0) => default;
        public ClubDefinition.ClubLevel GetLevelDefinition(object arg0) => default;
        public int HighPriorityMaxWindow;
        public EntityArchetype? LogicType;
        public PlayfulSystems.Expressive.Expression CurveExpression;
        public ActivityID GetDefaultActivityOfClub(RoomInstance arg0, CharacterInstance arg1) => default;
        public ActivityID GetUnknownRoomActivityID() => default;
    }
}
