/*
 * Holds the settings used to manage patients, all set in the inspector on an asset with an ID.
 * These are a cap on patients, the status effect, job and qualification IDs tied to treatment
 * outcomes, money and skill multipliers, warning thresholds and ghost spawning. The asset also
 * holds the inspector icons and the FMOD sound paths.
 */
using BELLENO.Core.Audio;
using BELLENO.Core.GOOSE;
using BELLENO.Core.Serialisation;
using Unity.Entities;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.SceneManagement;
using Scene = UnityEngine.SceneManagement.Scene;

namespace JALTETOR
{
    public class PatientManagerConfig : ScriptableObjectWithID
    {
        #region Inspector

        public int MaxPatients;
        public int PatientTreatmentCompleteCuredStatusEffect;
        public int PatientTreatmentCompleteFailedStatusEffect;
        public int RageQuitStatusEffectDefinition;
        public int PatientTreatmentStatusEffect;
        public int PatientDeathStatusEffectDefinition;
        public int PatientTreatmentStaffJobType;
        public int MedicalQualificationDoctor;
        public int MedicalQualificationNurse;
        public StatusEffectDefinitionID[] OnInterruptedRemoveStatusEffects;
        public CharacterModuleMod CharacterModuleNoHead;
        /// <summary>
        /// Both money multipliers default to 1, and a multiplier of 1 leaves the amount unchanged
        /// until the inspector sets another value.
        /// </summary>
        public float PatientTreatmentMoneyMultiplierSuccess = 1.0f;
        public float PatientTreatmentMoneyMultiplierFailed = 1.0f;
        public bool AllowGhostSpawning; // to control whether ghosts will spawn on failed treatment.
        public int GhostDefinition; // which visitors definition is used. This is taken from blackboard variables.
        public float TreatmentPowerStudentSkillMultiplier = 1f;
        public float TreatmentPowerTeacherSkillMultiplier = 1f;
        /// <summary>
        /// Thresholds are given as fractions, so the default 0.3 stands for 30 percent.
        /// </summary>
        public float PatientLowHealthWarningThresholdPercent = 0.3f;
        public float PatientLowHappinessWarningThresholdPercent = 0.3f;
        /// <summary>
        /// Both research award checks are on by default, one after a cure and one after a failed
        /// treatment.
        /// </summary>
        public bool CheckAwardResearchProjectsOnCured = true;
        public bool CheckAwardResearchProjectsOnFailed = true;

        /// <summary>
        /// The patient inspector has one addressable sprite for each way a treatment can end:
        /// cured, failed, rage quit, dying and sent home.
        /// </summary>
        [Header("Visual Settings")]
        public AssetReferenceSprite PatientInspectorTreatmentIconCured;
        public AssetReferenceSprite PatientInspectorTreatmentIconFailed;
        public AssetReferenceSprite PatientInspectorTreatmentIconRageQuit;
        public AssetReferenceSprite PatientInspectorTreatmentIconDying;
        public AssetReferenceSprite PatientInspectorTreatmentIconSentHome;

        // --Audio settings.
        [Header("Audio Settings")]
        public string SFXTreatmentSuccessful; // path to select the sfx from fmod.
        public string SFXTreatmentFailedNoDie; // path to select the sfx from fmod.
        public string SFXTreatmentFailedDie; // path to select the sfx from fmod.

        #endregion InspectorVariables
    }
}
