/*
 * Holds campus-wide tuning values as one Unity asset: rates, multipliers, thresholds, curves, and
 * references to room types, job types, items and status effects. The class has no methods, only
 * public fields that other code reads. Field initialisers only supply defaults for a newly created
 * asset. Once an asset is saved, its serialised values take precedence, so changing an initialiser
 * here does not alter existing assets.
 */
using BELLENO.Core;
using BELLENO.Core.Audio;
using BELLENO.Core.Serialisation;
using UnityEngine;

namespace JALTETOR
{
    public class CampusConfig : ScriptableObjectWithID
    {
        /// <summary>
        /// The tooltip gives this value in XP per student per second, so the total grows with both
        /// class size and teaching time.
        /// </summary>
        [Tooltip("Teaching XP per student, per second when a teacher is teaching in a classroom")]
        public float TeachingBaseRate = 0.0016666666f;

        /// <summary>
        /// These default to a range of 0.1 to 1, and the tooltip ties 1.0 to a teacher whose level
        /// equals the challenge difficulty.
        /// </summary>
        [Tooltip("Teaching XP multipliers based on teacher level relative to challenge difficulty, 1.0 == same level")]
        public float TeachingMinMultiplier = 0.1f;
        public float TeachingMaxMultiplier = 1f;
        public float DesiredSalaryIncrease = 10f;

        public SimpleCurveEvaluator StaffClassSizeLearningRateMultiplier = new()
        {
            DomainMax = 30f,
            DomainMin = 0.0f,
            RangeMax = 1.2f,
            RangeMin = 1.2f
        };
        public StaffSatisfactionSettings StaffSatisfactionSettings;
        public StaffResignationSettings StaffResignationSettings;
        
        /// <summary>
        /// RangeMin (1.1) is set above RangeMax (0.9), the reverse order to the other curves in
        /// this asset, over a domain of -1 to 1.
        /// </summary>
        [Header("Personal Goal Satisfaction")]
        public SimpleCurveEvaluator StaffPersonalGoalsSatisfactionCurve = new()
        {
            DomainMin = -1.0f,
            DomainMax = 1.0f,
            RangeMin = 1.1f,
            RangeMax = 0.9f
        };
        
        /// <summary>
        /// Domain and range share the same 0 to 100 bounds.
        /// </summary>
        public SimpleCurveEvaluator StaffJobQueueCurve = new()
        {
            DomainMin = 0f,
            DomainMax = 100f,
            RangeMin = 0f,
            RangeMax = 100f
        };

        public GameItemLiteDefinition TrainingPodItem;
        public GameItemLiteDefinition ResearchHiveItem;

        /// <summary>
        /// This field has no initialiser, so it reads 0 until an asset sets it.
        /// </summary>
        public float StudentUnhappyTuitionFeesThreshold;
        public float StudentMinAbilityMultiplier = 0.1f;
        public float StudentMaxAbilityMultiplier = 1f;

        public StudentLearningRateSettings StudentLearningRateSettings;
        public StudentSatisfactionSettings StudentSatisfactionSettings;
        public SimpleCurveEvaluator StudentClubPrestigeCurve;
        public SimpleCurveEvaluator StudentClubSatisfactionCurve;
        public SimpleCurveEvaluator StudentPersonalGoalsSatisfactionCurve;
        public StudentDropoutSettings StudentDropoutSettings;
        public SimpleCurveEvaluator StudentClassSizeLearningRateMultiplier;

        [Header("Student Class End Settings")]
        public StudentClassEndStatusEffect[] StudentClassEndStatusEffects;
        public CharacterStatusEffectBaseDefinition StudentClassMissedStatusEffects;

        [Header("Special Status Effects")]
        public CharacterStatusEffectBaseDefinition StatusEffectRelationshipPlatonic;
        public CharacterStatusEffectBaseDefinition StatusEffectRelationshipRomantic;
        public CharacterStatusEffectBaseDefinition StatusEffectFreshAirOverride;

        public StudentCaps StudentCountCaps;

        /// <summary>
        /// Unlike the fractional values elsewhere, this is a whole-number percent, so the default
        /// of 50 means half.
        /// </summary>
        public int StudentFailPercent = 50;
        /// <summary>
        /// The lower and upper hygiene thresholds default to 20 and 80, and each has its own rate.
        /// </summary>
        public float LowerHygieneThreshold = 20f;
        public float UpperHygieneThreshold = 80f;
        public float LowerHygieneRate = 1f;
        public float UpperHygieneRate = 1f;
        public float SelfStudyWantThreshold = 50f;
        public float SelfStudyAssignmentFailTime = 30f;
        public float SelfStudyAssignmentNextTime = 30f;
        /// <summary>
        /// The medical variants repeat the fail and next timings, so medical self-study can be
        /// tuned apart from ordinary self-study. All four default to 30.
        /// </summary>
        public float SelfStudyAssignmentFailTimeMedical = 30f;
        public float SelfStudyAssignmentNextTimeMedical = 30f;
        public CharacterStatusEffectBaseDefinition SelfStudyCompleteStatusEffect;
        public CharacterStatusEffectBaseDefinition SelfStudyFailedStatusEffect;

        public RoomPrestigeLevel[] RoomPrestigeLevels;

        public float RoomCustomisationPrestige;

        /// <summary>
        /// Only the range bounds are set here, so the domain keeps whatever defaults
        /// SimpleCurveEvaluator gives it.
        /// </summary>
        public SimpleCurveEvaluator RoomItemPrestigeMultiplierCurve = new SimpleCurveEvaluator
        {
            RangeMin = 0.75f,
            RangeMax = 1.25f
        };

        /// <summary>
        /// The range runs from 1 to 5, and again the domain keeps its defaults.
        /// </summary>
        public SimpleCurveEvaluator ItemPowerDiminishingReturnsCurve = new SimpleCurveEvaluator
        {
            RangeMin = 1f,
            RangeMax = 5f
        };

        /// <summary>
        /// Each field names the room type that fills a given role. ResearchRoomDefinition is the
        /// only entry held as a RoomDefinition rather than a RoomType.
        /// </summary>
        public RoomType ExtraTuitionRoomType;
        public RoomType PastoralCareRoomType;
        public RoomType MedicalRoomType;
        public RoomType StaffRoomType;
        public RoomType TrainingRoomType;
        public RoomType PlotRoomType;
        public RoomType StaffOfficeRoomType;
        public RoomType AccommodationRoomType;
        public RoomType BathroomRoomType;
        public RoomType CafeRoomType;
        public RoomType ShowerRoomType;
        public RoomType DigSiteRoomType;
        public RoomDefinition ResearchRoomDefinition;
        public RoomType PrivateTuitionRoomType;
        public RoomType LibraryRoomType;

        public StaffJobType JobTypeMaintenance;
        public StaffJobType JobTypeCleaning;

        /// <summary>
        /// These modifiers are signed. The student extra-tuition modifier is the only negative
        /// default among them, at -0.8 against the teacher's 0.8.
        /// </summary>
        public float TeacherEnergyModifierDuringClass = 3.5f;
        public float StudentEnergyModifierDuringClass = 1f;
        public float StudentEnergyModifierDuringSelfStudy = 2f;

        public float TeacherEnergyModifierDuringExtraTuition = 0.8f;
        public float StudentEnergyModifierDuringExtraTuition = -0.8f;

        /// <summary>
        /// Both XP multipliers default to 2.
        /// </summary>
        public float StudentXPMultiplierExtraTuition = 2f;
        public float StudentXPMultiplierSelfStudy = 2f;

        public float DoctorEnergyModifierDuringSession = 3f;
        public float PatientHealthModifierDuringSession = 20f;
        public float StaffEnergyModifierDuringTraining = 2f;

        public float PatientTreatmentDoctorEnergyModifierDuringSession = 3f;
        public float PatientTreatmentStudentEnergyModifierDuringSession = 1f;

        public float StudentXPMultiplierPatientTreatment = 2f;

        public ItemValidator[] GlobalItemValidators;
        public PersonalGoalSettings PersonalGoalSettings;

        //Status Icon Settings
        public StatusIconSettings StatusIconSettings;

        //Tutorial Settings, these are multipliers applied from the tutorial scenarios
        public float TutorialResearchMultiplier = 1f;
        public float TutorialTrainingMultiplier = 1f;
        public float TutorialUpgradingMultiplier = 1f;

        public ItemsListFilterBase[] ItemSortOrder;
    }
}
