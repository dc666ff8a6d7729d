/*
 * Defines a serializable campus event setting that stores a challenger count and a match setting.
 * Its nested Setting class keeps per-event state: the definition, an outcome array, an average
 * skill, a defender set, the round and a completion time. Setting gets its definition through the
 * constructor and implements the character and challenge-outcome interfaces. As written, the
 * members return fixed values: NumChallengers gives 0 and CreateInstance gives null. The instance
 * queries give false, 0 or null, and GetNextMatchResult reports success with team 0 and result
 * false.
 */
using System;
using System.Collections.Generic;
using BELLENO.Core;
using UnityEngine;

namespace JALTETOR
{
    [Serializable]
    public class CampusEventSettingStudentChallenger : CampusEventSetting
    {
        /// <summary>
        /// Unity serializes this field even though it is private, but the NumChallengers getter
        /// does not read it and returns 0.
        /// </summary>
        [SerializeField] private int _numChallengers;

        public int NumChallengers
        {
            get { return 0; }
        }

        /// <summary>
        /// SerializeReference makes Unity store the field by reference, so a subclass assigned here
        /// keeps its concrete type.
        /// </summary>
        [SerializeReference] public MatchSetting MatchSetting;

        /// <summary>
        /// Returns null, so callers get no Setting instance from this definition.
        /// </summary>
        public override Instance CreateInstance()
        {
            return null;
        }

        public class Setting : Instance, ICampusEventSettingCharacter, IChallengeOutcome
        {
            /// <summary>
            /// Set only by the constructor, so each instance stays tied to the definition that made
            /// it.
            /// </summary>
            private CampusEventSettingStudentChallenger _definition;

            private bool[] _outcome;
            private float _averageSkill;
            private HashSet<CharacterInstance> _defenders;
            
            /// <summary>
            /// The private setters mean only this class can move the round or the completion time.
            /// </summary>
            public int Round { get; private set; }
            public float RoundsCompleteTime { get; private set; }
            
            public Setting(CampusEventSettingStudentChallenger definition)
            {
                _definition = definition;
            }

            /// <summary>
            /// Returns null and does not expose _outcome, so callers reading it must handle null.
            /// </summary>
            public bool[] Outcome
            {
                get
                {
                    return null;
                }
            }

            /// <summary>
            /// Always false, so callers never see alternating rounds.
            /// </summary>
            public bool AlternateRounds { get { return false; } }
            
            public int NumRounds
            {
                get
                {
                    return 0;
                }
            }

            public override int ID
            {
                get
                {
                    return 0;
                }
            }

            public override void Start()
            {
            }

            public bool IsValidFor(CharacterInstance character)
            {
                return false;
            }

            public void GetCharacters(List<CharacterInstance> characters)
            {
            }

            public override bool HasBeenSet()
            {
                return false;
            }

            public override void Validate(RoomInstance location)
            {
            }

            public override CampusEventSettingSaveData CreateSaveData()
            {
                return null;
            }

            public override void RestoreFromSave(CampusEventSettingSaveData saveDataIn, ManagedEntityDictionary manageEntities)
            {
            }

            public override void PostRestoreSave()
            {
            }

            public void AssignChallengerStats(VisitorInstance challenger)
            {
            }
            
            #region IChallengeOutcome implementation
            
            public ObjectiveCompletion GetOutcome()
            {
                return default(ObjectiveCompletion);
            }

            /// <summary>
            /// On every call this sets team to 0 and result to false and returns true.
            /// </summary>
            public bool GetNextMatchResult(out int team, out bool result)
            {
                team = 0;
                result = false;
                return true;
            }

            #endregion

            /// <summary>
            /// Returns null and builds no set, so _defenders is not filled by this call.
            /// </summary>
            public HashSet<CharacterInstance> CalculateDefenders()
            {
                return null;
            }
        }
    }
}
