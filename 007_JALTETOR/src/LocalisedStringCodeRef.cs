using BELLENO.Core.Serialisation;
using BELLENO.Core.Localisation;

namespace JALTETOR
{
    public class LocalisedStringCodeRef : ScriptableObjectWithID
    {
        public LocalisedString TestString;

        public LocalisedString DropoutReasonNeeds_Energy;

        public LocalisedString DropoutReasonNeeds_Happiness;

        public LocalisedString DropoutReasonNeeds_Hygiene;

        public LocalisedString DropoutReasonNeeds_Food;

        public LocalisedString DropoutReasonNeeds_Drink;

        public LocalisedString DropoutReasonNeeds_Toilet;

        public LocalisedString DropoutReasonNeeds_Litter;

        [UnityEngine.Serialization.FormerlySerializedAs("DropoutReasonNeeds_Fun")]
        public LocalisedString DropoutReasonNeeds_Fun;

        public LocalisedString DropoutReasonNeeds_Health;

        public LocalisedString DropoutReasonNeeds_Sober;

        public LocalisedString DropoutReasonHouse;

        public LocalisedString DropoutReasonClubs;

        public LocalisedString DropoutReasonRelationship;

        public LocalisedString DropoutReasonEnvironment;

        public LocalisedString DropoutReasonThermalComfort;

        public LocalisedString DropoutReasonRoomPrestige;

        public LocalisedString DropoutReasonTuitionFees;

        public LocalisedString DropoutReasonPersonalGoals;

        public LocalisedString DropoutReasonCareer;

        public LocalisedString DropoutReasonSalary;

        public LocalisedString LoanButtonAvailable;

        public LocalisedString LoanButtonUnAvailable;

        public LocalisedString LoanButtonTaken;

        public LocalisedString LoanRequirementTypeBalance;

        public LocalisedString LoanRequirementTypeReputation;

        public LocalisedString LoanRequirementTypeCampusValue;

        public LocalisedString LoanRequirementTypeCampusLevel;

        public LocalisedString TrainingScheduled;

        public LocalisedString TraininginProgress;

        public LocalisedString TrainingIn;

        public LocalisedString CampusFailState_BankruptcyWarning_Title;

        public LocalisedString CampusFailState_BankruptcyWarning_Message;

        public LocalisedString CampusFailState_BankruptcyGameOver_title;

        public LocalisedString CampusFailState_BankruptcyGameOver_Message;

        public LocalisedString CampusFailState_AcademicWarning_Title;

        public LocalisedString CampusFailState_AcademicWarning_Message;

        public LocalisedString CampusFailState_AcademicGameOver_Title;

        public LocalisedString CampusFailState_AcademicGameOver_Message;

        public LocalisedString Loans_RequiresCampusValue;

        public LocalisedString Loans_RequiresBalance;

        public LocalisedString Loans_RequiresReputation;

        public LocalisedString Loans_RequiresCampusLevel;

        public LocalisedString Loans_LoanAmountAPR;

        public LocalisedString Loans_LoanRepaymentOverMonths;

        public LocalisedString MarketingCampaign_Course_Report;

        public LocalisedString MarketingCampaign_Course_Progress;

        public LocalisedString MarketingCampaign_UniversityRating_Report;

        public LocalisedString MarketingCampaign_UniversityRating_Progress;

        public LocalisedString MarketingCampaign_Artefact_Report;

        public LocalisedString MarketingCampaign_Artefact_Progress;

        public LocalisedString TimetableToDo_RoomRequired;

        public LocalisedString TimetableToDo_AnotherRoomRequired;

        public LocalisedString TimetableToDo_MissingRoomMessage;

        public LocalisedString TimetableToDo_MissingRoomTooltip;

        public LocalisedString TimetableToDo_BrokenRoomTooltip;

        public LocalisedString TimetableToDo_BrokenRoomMessage;

        public LocalisedString TimetableToDo_BrokenRoomSolution;

        public LocalisedString TimetableToDo_StudentsArriving;

        public LocalisedString TimetableToDo_TeacherRequired;

        public LocalisedString TimetableToDo_AnotherTeacherRequired;

        public LocalisedString TimetableToDo_MissingTeacherMessage;

        public LocalisedString TimetableToDo_MissingTeacherRequirement;

        public LocalisedString TimetableToDo_MissingTeacherTooltip;

        public LocalisedString TimetableToDo_TeacherAlreadyAssignedMessage;

        public LocalisedString TimetableToDo_TeacherAlreadyAssignedTooltip;

        public LocalisedString TimetableToDo_TeacherAlreadyAssignedRequirement;

        public LocalisedString TimetableToDo_TeacherAlreadyAssignedSolution;

        public LocalisedString TimetableToDo_MissingRequiredItemMessage;

        public LocalisedString TimetableToDo_MissingRequiredItemSolution;

        public LocalisedString TimetableToDo_MissingRequiredItemTooltip;

        public LocalisedString MessageOK;

        public LocalisedString MessageYes;

        public LocalisedString MessageNo;

        public LocalisedString MessageCancel;

        public LocalisedString MessageTryAgain;

        public LocalisedString MessageForceSave;

        public LocalisedString MessageClose;

        public LocalisedString MessageReturnToMap;

        public LocalisedString MessageReloadLastSave;

        public LocalisedString MessageSave;

        public LocalisedString MessageDiscard;

        public LocalisedString MessageUnlockTitle;

        public LocalisedString MessageUnlockText;

        public LocalisedString MessageFireStaffTitle;

        public LocalisedString MessageFireStaffMessage;

        public LocalisedString MessageSelfStudyRequiredItem;

        public LocalisedString MessageClubRequest;

        public LocalisedString MessageWithQualification;

        public LocalisedString MessagePeopleAgree;

        public LocalisedString MessageUnlockWithKudosh;

        public LocalisedString MessageNotEnoughKudosh;

        public LocalisedString MessageNotValidInSummerBreak;

        public LocalisedString MessageExpelStudent;

        public LocalisedString MessageExpelStudentAreYouSure;

        public LocalisedString MessageSendPatientHomeTitle;

        public LocalisedString MessageSendPatientHomeMessageConfirm;

        public LocalisedString CursorHoldUI_Pickup;

        public LocalisedString CursorHoldUI_Edit;

        public LocalisedString FallbackTimetableError;

        public LocalisedString FallbackTimelineTooltip;

        public LocalisedString FallbackInboxMessage;

        public LocalisedString ClassProgressSummary;

        public LocalisedString TimetableTooltipClass;

        public LocalisedString Days;

        public LocalisedString CountOnCampus;

        public LocalisedString CountInRoom;

        public LocalisedString RoomCount;

        public LocalisedString RequiredToTeach;

        public LocalisedString MaxLevelReached;

        public LocalisedString CharacterModifier_XP;

        public LocalisedString CharacterModifier_SelfStudy;

        public LocalisedString CharacterModifier_RelationshipPlatonic;

        public LocalisedString CharacterModifier_RelationshipRomantic;

        public LocalisedString CharacterModifier_Happiness;

        public LocalisedString CharacterModifier_LearningRate;

        public LocalisedString CharacterModifier_TeachingRate;

        public LocalisedString CharacterModifier_SpeedModifier;

        public LocalisedString RoomModifierPowerLearning;

        public LocalisedString RoomModifierPowerMedical;

        public LocalisedString RoomModifierPowerPastoral;

        public LocalisedString RoomModifierPowerResearch;

        public LocalisedString RoomModifierPowerMarketing;

        public LocalisedString RoomModifierPowerTreatment;

        public LocalisedString RoomModifierDecreaseTemperature;

        public LocalisedString RoomModifierIncreaseTemperature;

        public LocalisedString RoomModifierDecreaseAttractiveness;

        public LocalisedString RoomModifierIncreaseAttractiveness;

        public LocalisedString QualificationModifier_Maintenance;

        public LocalisedString QualificationModifier_Fire;

        public LocalisedString QualificationModifier_Mining;

        public LocalisedString QualificationModifier_ExtraTuition;

        public LocalisedString QualificationModifier_Upgrade;

        public LocalisedString QualificationModifier_Research;

        public LocalisedString QualificationModifier_Marketing;

        public LocalisedString QualificationModifier_Medical;

        public LocalisedString QualificationModifier_Pastoral;

        public LocalisedString QualificationModifier_Construction;

        public LocalisedString QualificationModifier_MovementSpeed;

        public LocalisedString QualificationModifier_Happiness;

        public LocalisedString QualificationModifier_LearningBoost;

        public LocalisedString QualificationModifier_Inspiration;

        public LocalisedString QualificationModifier_Charisma;

        public LocalisedString QualificationModifier_Ghosts;

        public LocalisedString QualificationModifier_TreatmentPowerBoost;

        public LocalisedString RoomsMenu_TooltipRoomMinimumSize;

        public LocalisedString Inspector_None;

        public LocalisedString InspectorSchedule_FreeTime;

        public LocalisedString Inspector_TeachingRate;

        public LocalisedString InspectorHeader_Feeling;

        public LocalisedString InspectorHeader_Traits;

        public LocalisedString InspectorHeader_Clubs;

        public LocalisedString InspectorHeader_Personality;

        public LocalisedString InspectorHeader_Relationships;

        public LocalisedString InspectorHeader_Work;

        public LocalisedString InspectorHeader_Career;

        public LocalisedString InspectorHeader_Awards;

        public LocalisedString InspectorHeader_GameplayEffects;

        public LocalisedString InspectorHeader_Qualifications;

        public LocalisedString InspectorHeader_Permission;

        public LocalisedString InspectorItem_TooltipCallAssistant;

        public LocalisedString InspectorItem_TooltipCallJanitor;

        public LocalisedString InspectorItem_TooltipRequiresAssistant;

        public LocalisedString InspectorItem_TooltipRequiresJanitor;

        public LocalisedString InspectorItem_TooltipCancelUpgrade;

        public LocalisedString InspectorItem_TooltipUpgrade;

        public LocalisedString InspectorItem_TooltipRequiresJanitorMechanics;

        public LocalisedString InspectorItem_UpgradeLevel;

        public LocalisedString InspectorItem_WidgetCampusEvent_Days;

        public LocalisedString InspectorItem_WidgetCampusEvent_DayUntilEvent;

        public LocalisedString InspectorStudent_Accommodation;

        public LocalisedString InspectorStudent_Academic;

        public LocalisedString InspectorStudent_CourseFees;

        public LocalisedString InspectorStudent_TotalDebt;

        public LocalisedString InspectorStudent_ClassesAttended;

        public LocalisedString InspectorStudent_ClassesMissed;

        public LocalisedString InspectorStudent_PatientsCured;

        public LocalisedString InspectorStudent_PatientsFailed;

        public LocalisedString InspectorStudent_AssignmentsCompleted;

        public LocalisedString InspectorStudent_AssignmentsFailed;

        public LocalisedString InspectorStudent_ExtraTuitionDone;

        public LocalisedString InspectorStudent_GoalsComplete;

        public LocalisedString InspectorStudent_GoalsFailed;

        public LocalisedString InspectorStudent_TooltipExtraTuition;

        public LocalisedString InspectorStudent_TooltipBuildTeachersOffice;

        public LocalisedString InspectorStudent_TooltipMedicalCare;

        public LocalisedString InspectorStudent_TooltipBuildMedicalCare;

        public LocalisedString InspectorStudent_TooltipPastoralCare;

        public LocalisedString InspectorStudent_TooltipBuildPastoralCare;

        public LocalisedString InspectorVisitor_Lvl;

        public LocalisedString InspectorPatient_TreatmentResultCured;

        public LocalisedString InspectorPatient_TreatmentResultFailed;

        public LocalisedString InspectorPatient_TreatmentResultRageQuit;

        public LocalisedString InspectorPatient_TreatmentResultDying;

        public LocalisedString InspectorPatient_TreatmentResultSentHome;

        public LocalisedString InspectorPatient_HeaderStatus;

        public LocalisedString InspectorPatient_ChanceOfSucess;

        public LocalisedString InspectorHeader_Illness;

        public LocalisedString InspectorHeader_Section_Treatment;

        public LocalisedString InspectorHeader_Section_TreatmentResult;

        public LocalisedString InspectorPatient_SuccessTooltip_IllnessDifficulty;

        public LocalisedString InspectorPatient_SuccessTooltip_TreatmentPower;

        public LocalisedString InspectorPatient_SuccessTooltip_Teacher;

        public LocalisedString InspectorPatient_SuccessTooltip_Students;

        public LocalisedString InspectorPatient_SuccessTooltip_Items;

        public LocalisedString InspectorPatient_SuccessTooltip_Research;

        public LocalisedString InspectorStaffHire_RecruitementFee;

        public LocalisedString InspectorStaffHire_Skills;

        public LocalisedString InspectorStaffHire_Reference;

        public LocalisedString InspectorRoomStats_PowerBuffIllness;

        public LocalisedString InspectorRoomStats_PowerBuffRoom;

        public LocalisedString InspectorCourse_ClassesNotApplicable;

        public LocalisedString MarketingNewApplicantText;

        public LocalisedString CourseStudentTitle;

        public LocalisedString ImprovedTraining;

        public LocalisedString ImprovedMaintenance;

        public LocalisedString RequiresMaintenance;

        public LocalisedString NoJanitorsForZoning;

        public LocalisedString ZoningButton;

        public LocalisedString TrainingLevel;

        public LocalisedString TrainingMaxCourseLevel;

        public LocalisedString TrainingMaxUniversityLevel;

        public LocalisedString TrainingCurrentLevel;

        public LocalisedString PersonalGoalMessage_Accept;

        public LocalisedString PersonalGoalMessage_PlaceItem;

        public LocalisedString PersonalGoalMessage_BuildRoom;

        public LocalisedString PersonalGoalMessage_GotoRoom;

        public LocalisedString PersonalGoalMessage_SetupEvent;

        public LocalisedString PersonalGoalMessage_UnlockPlaceItem;

        public LocalisedString PersonalGoalMessage_Research;

        public LocalisedString PersonalGoalMessage_PrestigeLevel;

        public LocalisedString PersonalGoalMessage_PrestigeLevelShort;

        public LocalisedString MonthlyFinanceBreakdownMessageSummary;

        public LocalisedString MonthlyFinanceBreakdownMessageTitle;

        public LocalisedString ItemStaffRequired;

        public LocalisedString EarnMoneySourceAny;

        public LocalisedString EarnMoneySourceTuition;

        public LocalisedString EarnMoneySourceRent;

        public LocalisedString EarnMoneySourceArtefacts;

        public LocalisedString EarnMoneySourceAmenities;

        public LocalisedString EarnMoneySourceBonus;

        public LocalisedString EarnMoneySourceResearch;

        public LocalisedString EarnMoneySourceXPBonus;

        public LocalisedString EarnMoneySourceGrades;

        public LocalisedString EarnMoneySourcePatientTreatment;

        public LocalisedString ExpenseSourceWages;

        public LocalisedString ExpenseSourceLoans;

        public LocalisedString SubGoalStudentSatisfactionRating_Academic;

        public LocalisedString SubGoalStudentSatisfactionRating_Needs;

        public LocalisedString SubGoalStudentSatisfactionRating_House;

        public LocalisedString SubGoalStudentSatisfactionRating_Clubs;

        public LocalisedString SubGoalStudentSatisfactionRating_Environment;

        public LocalisedString SubGoalStudentSatisfactionRating_ThermalComfort;

        public LocalisedString SubGoalStudentSatisfactionRating_Relationship;

        public LocalisedString SubGoalStudentSatisfactionRating_Overall;

        public LocalisedString RelationshipType_Any;

        public LocalisedString RelationshipType_Platonic;

        public LocalisedString RelationshipType_Romantic;

        public LocalisedString RewardUnlock_Title_Item;

        public LocalisedString RewardUnlock_Title_Room;

        public LocalisedString RewardUnlock_Title_ItemUpgrade;

        public LocalisedString RewardUnlock_Title_Event;

        public LocalisedString RewardUnlock_Title_Course;

        public LocalisedString RewardUnlock_Title_Training;

        public LocalisedString RewardUnlock_Title_StaffCustomisation;

        public LocalisedString RewardUnlock_Title_RoomCustomisation;

        public LocalisedString RewardUnlock_Action_Item;

        public LocalisedString RewardUnlock_Action_Room;

        public LocalisedString RewardUnlock_Action_ItemUpgrade;

        public LocalisedString RewardUnlock_Action_Event;

        public LocalisedString RewardUnlock_Action_Course;

        public LocalisedString RewardUnlock_Action_Training;

        public LocalisedString RewardUnlock_Action_StaffCustomisation;

        public LocalisedString RewardUnlock_Action_RoomCustomisation;

        public LocalisedString FinanceUI_AssessmentScore;

        public LocalisedString FinanceUI_AssessmentScoreTooltip;

        public LocalisedString FinanceUI_StudentHappiness;

        public LocalisedString FinanceUI_StudentHappinessTooltip;

        public LocalisedString FinanceUI_UniversityLevelTooltip;

        public LocalisedString FinanceUI_TimelineShowTooltip;

        public LocalisedString FinanceUI_TimelineHideTooltip;

        public LocalisedString Attribute_Energy;

        public LocalisedString Attribute_Happiness;

        public LocalisedString Attribute_Hygiene;

        public LocalisedString Attribute_Food;

        public LocalisedString Attribute_Drink;

        public LocalisedString Attribute_ToiletComfort;

        public LocalisedString Attribute_Litter;

        [UnityEngine.Serialization.FormerlySerializedAs("Attribute_Fun")]
        public LocalisedString Attribute_Fun;

        public LocalisedString Attribute_Health;

        public LocalisedString Attribute_Sober;

        public LocalisedString Attribute_Temperature;

        public LocalisedString Attribute_Environment;

        public LocalisedString Attribute_RoomPrestige;

        public LocalisedString Attribute_Accommodation;

        public LocalisedString Attribute_PersonalGoals;

        public LocalisedString AttributeTooltip_Happiness;

        public LocalisedString AttributeTooltip_Energy;

        public LocalisedString AttributeTooltip_Hunger;

        public LocalisedString AttributeTooltip_Thirst;

        public LocalisedString AttributeTooltip_Hygiene;

        public LocalisedString AttributeTooltip_Toilet;

        public LocalisedString AttributeTooltip_Environment;

        public LocalisedString AttributeTooltip_ThermalComfort;

        [UnityEngine.Serialization.FormerlySerializedAs("AttributeTooltip_Fun")]
        public LocalisedString AttributeTooltip_Fun;

        public LocalisedString AttributeTooltip_Health;

        public LocalisedString AttributeTooltip_Attractiveness;

        public LocalisedString AttributeTooltip_RoomPrestige;

        public LocalisedString AttributeTooltip_PaySatisfaction;

        public LocalisedString AttributeTooltip_Training;

        public LocalisedString AttributeTooltip_Accommodation;

        public LocalisedString AttributeTooltip_PersonalGoals;

        public LocalisedString AttributeTooltip_Clubs;

        public LocalisedString AttributeTooltip_Relationships;

        public LocalisedString AttributeTooltip_TuitionFees;

        public LocalisedString AttributeTooltip_AcademicRating;

        public LocalisedString AttributeTooltip_NeedsRating;

        public LocalisedString AttributeTooltip_CareerRating;

        public LocalisedString InWorldMessage_SelfStudyFailed;

        public LocalisedString InWorldMessage_ClubJoined;

        public LocalisedString InWorldMessage_LevelUp;

        public LocalisedString InWorldMessage_AffectedByCharisma;

        public LocalisedString InWorldMessage_StaffPromoted;

        public LocalisedString InWorldMessage_ResearchDiscovered;

        public LocalisedString InWorldMessage_Inspired;

        public LocalisedString InWorldMessage_ExtraTuitionBoost;

        public LocalisedString InWorldMessage_ItemUpgraded;

        public LocalisedString SelfStudy_RequireRoom;

        public LocalisedString SelfStudy_RequireRoomBuilt;

        public LocalisedString MedicalFunction_Male;

        public LocalisedString MedicalFunction_Female;

        public LocalisedString PatientFunction_Male;

        public LocalisedString PatientFunction_Female;

        public LocalisedString PastoralFunction_Male;

        public LocalisedString PastoralFunction_Female;

        public LocalisedString ActivityClassInfo;

        public LocalisedString ActivityLookingForWork;

        public LocalisedString ActivityOnABreak;

        public LocalisedString SummerBreak;

        public LocalisedString Month;

        public LocalisedString Year;

        public LocalisedString YearShorthand;

        public LocalisedString[] MonthStrings;

        public LocalisedString CourseManager_ApplyForLicenceTitle;

        public LocalisedString CourseManager_ApplyForLicenceBody;

        public LocalisedString CursorModeRoomBuild_SellInvalidItemsTitle;

        public LocalisedString CursorModeRoomBuild_SellInvalidItemsBody;

        public LocalisedString CursorModeRoomBuild_DestroyUndiscoveredItemsTitle;

        public LocalisedString CursorModeRoomBuild_DestroyUndiscoveredItemsBody;

        public LocalisedString GameModeCareer_RestartLevelTitle;

        public LocalisedString GameModeCareer_RestartLevelBody;

        public LocalisedString SaveSystem_SaveFailed;

        public LocalisedString SaveSystem_LackOfSpace;

        public LocalisedString SaveSystem_FileSizeLimit;

        public LocalisedString SaveSystem_NotMounted;

        public LocalisedString SaveSystem_PathNotFound;

        public LocalisedString SaveSystem_UnableToSave;

        public LocalisedString SaveLoad_DeleteFailedCareerBody;

        public LocalisedString SaveLoad_DeleteFailedCareerTitle;

        public LocalisedString SaveLoad_DeleteFailedGenericBody;

        public LocalisedString SaveLoad_DeleteFailedGenericTitle;

        public LocalisedString SaveLoad_DeleteFailedLevelBody;

        public LocalisedString SaveLoad_DeleteFailedLevelTitle;

        public LocalisedString SaveLoad_DeleteFailedPreferencesBody;

        public LocalisedString SaveLoad_DeleteFailedPreferencesTitle;

        public LocalisedString SaveLoad_DeleteFailedProfileBody;

        public LocalisedString SaveLoad_DeleteFailedProfileTitle;

        public LocalisedString SaveLoad_DeleteFailedSandboxBody;

        public LocalisedString SaveLoad_DeleteFailedSandboxTitle;

        public LocalisedString SaveLoad_DeleteFailedTemplateBody;

        public LocalisedString SaveLoad_DeleteFailedTemplateTitle;

        public LocalisedString Saveload_ErrorCorrupt;

        public LocalisedString Saveload_ErrorFileSizeLimit;

        public LocalisedString Saveload_ErrorLackOfSpace;

        public LocalisedString Saveload_ErrorNotMounted;

        public LocalisedString Saveload_ErrorPathNotFound;

        public LocalisedString Saveload_ErrorTooNew;

        public LocalisedString Saveload_ErrorUnknown;

        public LocalisedString Saveload_LoadFailedCareerBody;

        public LocalisedString Saveload_LoadFailedCareerTitle;

        public LocalisedString Saveload_LoadFailedGenericBody;

        public LocalisedString Saveload_LoadFailedGenericTitle;

        public LocalisedString Saveload_LoadFailedLevelBody;

        public LocalisedString Saveload_LoadFailedLevelTitle;

        public LocalisedString Saveload_LoadFailedPreferencesBody;

        public LocalisedString Saveload_LoadFailedPreferencesTitle;

        public LocalisedString Saveload_LoadFailedProfileBody;

        public LocalisedString Saveload_LoadFailedProfileTitle;

        public LocalisedString Saveload_LoadFailedBackOut;

        public LocalisedString Saveload_LoadFailedContinue;

        public LocalisedString Saveload_LoadFailedSandboxBody;

        public LocalisedString Saveload_LoadFailedSandboxTitle;

        public LocalisedString Saveload_LoadFailedTemplateBody;

        public LocalisedString Saveload_LoadFailedTemplateTitle;

        public LocalisedString Saveload_SaveFailedTitle;

        public LocalisedString Saveload_SaveFailedCareerBody;

        public LocalisedString Saveload_SaveFailedCareerTitle;

        public LocalisedString Saveload_SaveFailedGenericBody;

        public LocalisedString Saveload_SaveFailedGenericTitle;

        public LocalisedString Saveload_SaveFailedLevelBody;

        public LocalisedString Saveload_SaveFailedLevelTitle;

        public LocalisedString Saveload_SaveFailedPreferencesBody;

        public LocalisedString Saveload_SaveFailedPreferencesTitle;

        public LocalisedString Saveload_SaveFailedProfileBody;

        public LocalisedString Saveload_SaveFailedProfileTitle;

        public LocalisedString Saveload_SaveFailedSandboxBody;

        public LocalisedString Saveload_SaveFailedSandboxTitle;

        public LocalisedString Saveload_SaveFailedTemplateBody;

        public LocalisedString Saveload_SaveFailedTemplateTitle;

        [UnityEngine.Serialization.FormerlySerializedAs("SaveSystem_CorruptFileFound_Deleting_Title")]
        public LocalisedString SaveSystem_CorruptFileFound_Deleting_Title;

        [UnityEngine.Serialization.FormerlySerializedAs("SaveSystem_CorruptFileFound_Deleting_Body")]
        public LocalisedString SaveSystem_CorruptFileFound_Deleting_Body;

        [UnityEngine.Serialization.FormerlySerializedAs("SaveLoad_QuitToMapSavePromptTitle")]
        public LocalisedString SaveLoad_QuitToMapSavePromptTitle;

        [UnityEngine.Serialization.FormerlySerializedAs("SaveLoad_QuitToMapSavePromptBody")]
        public LocalisedString SaveLoad_QuitToMapSavePromptBody;

        [UnityEngine.Serialization.FormerlySerializedAs("SaveLoad_QuitToMenuSavePromptTitle")]
        public LocalisedString SaveLoad_QuitToMenuSavePromptTitle;

        [UnityEngine.Serialization.FormerlySerializedAs("SaveLoad_QuitToDesktopSavePromptTitle")]
        public LocalisedString SaveLoad_QuitToDesktopSavePromptTitle;

        [UnityEngine.Serialization.FormerlySerializedAs("SaveLoad_QuitToMenuSavePromptBody")]
        public LocalisedString SaveLoad_QuitToMenuSavePromptBody;

        [UnityEngine.Serialization.FormerlySerializedAs("SaveLoad_QuitToDesktopSavePromptBody")]
        public LocalisedString SaveLoad_QuitToDesktopSavePromptBody;

        public LocalisedString SaveLoad_LastSavedAt;

        public LocalisedString SaveLoad_ErrorCode;

        public LocalisedString Saveload_LoadCareerDLCMissingWarningTitle_Default;

        public LocalisedString Saveload_LoadCareerDLCMissingWarningBody_Default;

        public LocalisedString Saveload_LoadLevelDLCMissingWarningTitle_Default;

        public LocalisedString Saveload_LoadLevelDLCMissingWarningBody_Default;

        public LocalisedString Saveload_LoadRoomTemplateDLCMissingWarningTitle_Default;

        public LocalisedString Saveload_LoadRoomTemplateDLCMissingWarningBody_Default;

        public LocalisedString Saveload_LoadSandboxDLCMissingWarningTitle_Default;

        public LocalisedString Saveload_LoadSandboxDLCMissingWarningBody_Default;

        public LocalisedString Saveload_LoadCareerDLCMissingWarningTitle_XBX;

        public LocalisedString Saveload_LoadCareerDLCMissingWarningBody_XBX;

        public LocalisedString Saveload_LoadLevelDLCMissingWarningTitle_XBX;

        public LocalisedString Saveload_LoadLevelDLCMissingWarningBody_XBX;

        public LocalisedString Saveload_LoadRoomTemplateDLCMissingWarningTitle_XBX;

        public LocalisedString Saveload_LoadRoomTemplateDLCMissingWarningBody_XBX;

        public LocalisedString Saveload_LoadSandboxDLCMissingWarningTitle_XBX;

        public LocalisedString Saveload_LoadSandboxDLCMissingWarningBody_XBX;

        public LocalisedString Saveload_LoadCareerDLCMissingWarningTitle_Switch;

        public LocalisedString Saveload_LoadCareerDLCMissingWarningBody_Switch;

        public LocalisedString Saveload_LoadLevelDLCMissingWarningTitle_Switch;

        public LocalisedString Saveload_LoadLevelDLCMissingWarningBody_Switch;

        public LocalisedString Saveload_LoadRoomTemplateDLCMissingWarningTitle_Switch;

        public LocalisedString Saveload_LoadRoomTemplateDLCMissingWarningBody_Switch;

        public LocalisedString Saveload_LoadSandboxDLCMissingWarningTitle_Switch;

        public LocalisedString Saveload_LoadSandboxDLCMissingWarningBody_Switch;

        public LocalisedString InspectorMenuRoom_MoveBuildingTitle;

        public LocalisedString InspectorMenuRoom_MoveBuildingBody;

        public LocalisedString PauseMenu_RestartGameTitle;

        public LocalisedString PauseMenu_RestartGameBody;

        public LocalisedString SandboxMenu_DeleteSandboxTitle;

        public LocalisedString SandboxMenu_DeleteSandboxBody;

        public LocalisedString BuildLogic_SellRoomTitle;

        public LocalisedString BuildLogic_SellBuildingTitle;

        public LocalisedString BuildLogic_SellAreYouSure;

        public LocalisedString BuildLogic_SellRoomBody;

        public LocalisedString LevelManager_SignedOutTitle;

        public LocalisedString LevelManager_SignedOutBody;

        public LocalisedString LevelManager_SignedInDifferentUserBody;

        public LocalisedString LevelManager_SignedOutLoadingTitle;

        public LocalisedString LevelManager_SignedOutLoadingBody;

        public LocalisedString LevelManager_SignedOutButtonSignIn;

        public LocalisedString LevelManager_SignedOutButtonQuit;

        public LocalisedString LevelManager_SigningInTitle;

        public LocalisedString LevelManager_SigningInBody;

        public LocalisedString LevelManager_QuickLoadTitle;

        public LocalisedString LevelManager_QuickLoadBody;

        public LocalisedString Staff_Unassigned;

        public LocalisedString InspectionAppraisalEnvironment;

        public LocalisedString InspectionAppraisalEconomic;

        public LocalisedString InspectionAppraisalStaffRank;

        public LocalisedString InspectionAppraisalItemMaintenance;

        public LocalisedString InspectionAppraisalStudentAssessmentScore;

        public LocalisedString InspectionAppraisalStaffAttribute;

        public LocalisedString InspectionAppraisalStudentAttribute;

        public LocalisedString InspectionAppraisalStudentRelationship;

        public LocalisedString InspectionAppraisalClubPrestige;

        public LocalisedString ResearchProject_NoneAssigned;

        public LocalisedString ResearchProjectRequirement_NoneOnCampus;

        public LocalisedString ResearchProjectRequirement_StaffQualified;

        public LocalisedString ResearchProjectRequirement_Qualification;

        public LocalisedString ResearchProjectRequirement_QualificationLevel;

        public LocalisedString RewardType_Item;

        public LocalisedString RewardType_Room;

        public LocalisedString RewardType_Stars;

        public LocalisedString[] RewardDisplay_Stars;

        public LocalisedString RewardType_CourseRating;

        public LocalisedString RewardType_CourseApplicants;

        public LocalisedString RewardType_Kudosh;

        public LocalisedString RewardType_Money;

        public LocalisedString RewardType_UniversityRating;

        public LocalisedString RewardType_CampusEvent;

        public LocalisedString RewardType_Marketing;

        public LocalisedString RewardType_Course;

        public LocalisedString RewardType_Upgrade;

        public LocalisedString RewardType_Training;

        public LocalisedString RewardType_Qualification;

        public LocalisedString RewardType_Research;

        public LocalisedString RewardType_RandomResearch;

        public LocalisedString RewardType_StaffCustomisation;

        public LocalisedString RewardType_RoomCustomisation;

        public LocalisedString RewardType_EmblemLayer;

        public LocalisedString RewardType_LandscapeBrush;

        public LocalisedString RewardType_RoomTreatmentPowerBuff;

        public LocalisedString RewardType_IllnessTreatmentPowerBuff;

        public LocalisedString BuffName_TreatmentPower;

        public LocalisedString RewardDisplay_CourseApplicants;

        public LocalisedString RewardDisplay_CampusEvent;

        public LocalisedString RewardDisplay_Course;

        public LocalisedString RewardDisplay_Upgrade;

        public LocalisedString RewardDisplay_Training;

        public LocalisedString RewardDisplay_Qualification;

        public LocalisedString RewardDisplay_Marketing;

        public LocalisedString RewardDisplay_Research;

        public LocalisedString RewardDisplay_RandomResearch;

        public LocalisedString AwardsScreen_SlideTitle;

        public LocalisedString PlotCleanseObjectiveTitle;

        public LocalisedString TimetableObjectiveTitle;

        public LocalisedString TimetableObjectiveStartAcademicYear;

        public LocalisedString AdvisorViewVisitor;

        public LocalisedString StartObjective;

        public LocalisedString MaxNumPlotIObjectivesReachedTooltip;

        public LocalisedString InspectorBackToWork;

        public LocalisedString InspectorTakeABreak;

        public LocalisedString FinancePercentProfitUp;

        public LocalisedString FinancePercentProfitDown;

        public LocalisedString DropWarning_InvalidNav;

        public LocalisedString DropWarning_TakeBreak;

        public LocalisedString DropWarning_TrainingNotAllowed;

        public LocalisedString DropWarning_StaffAlreadyTraining;

        public LocalisedString DropWarning_TrainStaff;

        public LocalisedString DropWarning_Teach;

        public LocalisedString DropWarning_ReplaceStaff;

        public LocalisedString DropWarning_WorkOn;

        public LocalisedString DropWarning_NewZoneAssign;

        public LocalisedString DropWarning_NotNormallyAssigned;

        public LocalisedString DropWarning_JobNotAllowed;

        public LocalisedString DropWarning_JobAssignmentsNotNormallyAllowed;

        public LocalisedString DropWarning_CannotWorkInRoom;

        public LocalisedString DropWarning_QualificationRequired;

        public LocalisedString DropWarning_ResearchQualificationRequired;

        public LocalisedString FormattedName;

        public LocalisedString NameSeparator;

        public LocalisedString InspectotTimetable_NoRoomAvailable;

        public LocalisedString InspectotTimetable_NoTeacherAvailable;

        public LocalisedString InspectotTimetable_RoomMaintenanceRequired;

        public LocalisedString Activity_Leaving;

        public LocalisedString Activity_Course;

        public LocalisedString Activity_SelfStudy;

        public LocalisedString Activity_FreeTime;

        public LocalisedString Activity_Club;

        public LocalisedString Activity_JoinClub;

        public LocalisedString Activity_QueueClub;

        public LocalisedString Activity_Meetup;

        public LocalisedString Activity_Event;

        public LocalisedString Activity_Idle;

        public LocalisedString Activity_MoveIntoDorm;

        public LocalisedString Activity_MedicalConsulation;

        public LocalisedString LeavingReason_DroppedOut;

        public LocalisedString LeavingReason_Expelled;

        public LocalisedString LeavingReason_Failed;

        public LocalisedString LeavingReason_Fired;

        public LocalisedString LeavingReason_Graduated;

        public LocalisedString LeavingReason_Resigned;

        public LocalisedString LeavingReason_OnTour;

        public LocalisedString LeavingReason_MoleReveal;

        public LocalisedString LeavingReason_OnMission;

        public LocalisedString LeavingReason_PatientTreated;

        public LocalisedString Tooltip_CanOnlyBePlaced;

        public LocalisedString ItemValidation_TooNearAnotherItem;

        public LocalisedString ItemValidation_CantPlaceInConstructionAreas;

        public LocalisedString ItemValidation_CantPlaceInThisArea;

        public LocalisedString ItemValidation_NotReachable;

        public LocalisedString ItemValidation_ItemsBlocked;

        public LocalisedString ItemValidation_ItemUnaffordable;

        public LocalisedString CampusOverviewLevel;

        public LocalisedString StatusIconDescription_Wants;

        public LocalisedString StatusIconDescription_TooFarAway;

        public LocalisedString StatusIconDescription_DoingExtraTuition;

        public LocalisedString StatusIconDescription_WaitingForExtraTuition;

        public LocalisedString StatusIconDescription_GoingToExtraTuition;

        public LocalisedString StatusIconDescription_HavingPastoralCare;

        public LocalisedString StatusIconDescription_WaitingForPastoralCare;

        public LocalisedString StatusIconDescription_GoingToPastoralCare;

        public LocalisedString StatusIconDescription_HavingMedicalCare;

        public LocalisedString StatusIconDescription_WaitingForMedicalCare;

        public LocalisedString StatusIconDescription_GoingToMedicalCare;

        public LocalisedString CampusEventWarning_PeriodPastEndOfYear;

        public LocalisedString CampusEventWarning_PeriodAlreadyBooked;

        public LocalisedString CampusEventWarning_CharacterIsBusy;

        public LocalisedString CampusEventWarning_CompetitionAlreadyRunning;

        public LocalisedString CampusEventWarning_NoEventSelected;

        public LocalisedString CampusEventWarning_NotEnoughFreePeriodsBefore;

        public LocalisedString CampusEventWarning_RoomFullyBooked;

        public LocalisedString CampusEventWarning_RequirementsNotMet;

        public LocalisedString CustomisationDefault;

        public LocalisedString CustomisationItemDefault;

        public LocalisedString NotApplicable;

        public LocalisedString Tooltip_BuildAdd;

        public LocalisedString Tooltip_BuildAddCTRL;

        public LocalisedString Tooltip_BuildSub;

        public LocalisedString Tooltip_BuildSubCTRL;

        public LocalisedString Tooltip_Locked;

        public LocalisedString Tooltip_IgnoreCharacterLimits;

        public LocalisedString TimelineTooltip_Module;

        public LocalisedString TimelineTooltip_RoomClosed;

        public LocalisedString TimelineTooltip_RoomNeeded;

        public LocalisedString Sandbox_UnlockedSetting;

        public LocalisedString Sandbox_ResearchKudoshSetting;

        public LocalisedString Sandbox_DefaultSetting;

        public LocalisedString Sandbox_AllSetting;

        public LocalisedString Sandbox_OnSetting;

        public LocalisedString Sandbox_OffSetting;

        public LocalisedString Sandbox_SelectLevel;

        public LocalisedString Sandbox_SelectMode;

        public LocalisedString Sandbox_CustomMode;

        public LocalisedString Sandbox_DefaultName;

        public LocalisedString Sandbox_GameplaySettingsTitle;

        public LocalisedString Sandbox_BuildSettingsTitle;

        public LocalisedString Sandbox_ChallengeSettingsTitle;

        public LocalisedString Sandbox_CorruptSaveTitle;

        public LocalisedString Sandbox_CorruptSaveDescription;

        public LocalisedString ItemClubPrestige;

        public LocalisedString ClubItemForLevel;

        public LocalisedString ClubItemForClubLevel;

        public LocalisedString System_ControllerDisconnectedTitleDefault;

        public LocalisedString System_ControllerDisconnectedTitlePS;

        public LocalisedString System_ControllerDisconnectedTitleXBX;

        public LocalisedString System_ControllerDisconnectedBodyDefault;

        public LocalisedString System_ControllerDisconnectedBodyPS;

        public LocalisedString System_ControllerDisconnectedBodyXBX;

        public LocalisedString CareerObjectiveTitle;

        public LocalisedString Templates_CreateTemplateTitle;

        public LocalisedString FeelingFine;

        public LocalisedString FeelingFineDescription_M;

        public LocalisedString FeelingFineDescription_F;

        public LocalisedString ProgressMonths;

        public LocalisedString ObjectiveDone;

        public LocalisedString RelationshipItemInfo;

        public LocalisedString InboxMessageRequiredItem;

        public LocalisedString AdvisorPersonalGoalWantMessage;

        public LocalisedString AdvisorPersonalGoalWantMessageMany;

        public LocalisedString InspectorItem_SellValue;

        public LocalisedString InspectorItem_OnCampus;

        public LocalisedString InboxMessageRelationshipItemRequestTitle;

        public LocalisedString PauseTime;

        public LocalisedString ResumeTime;

        public LocalisedString RequiresResearch;

        public LocalisedString ItemRequestStatus_RoomClosed;

        public LocalisedString ItemRequestStatus_RoomPermission;

        public LocalisedString ItemRequestStatus_NotReachable;

        public LocalisedString TimetableStudentIsNextYear;

        public LocalisedString System_NetworkFeaturesLost_Title;

        public LocalisedString System_NetworkFeaturesLost_Desc;

        public LocalisedString System_NetworkFeaturesConnecting_Title;

        public LocalisedString System_NetworkFeaturesConnecting_Desc;

        public LocalisedString Tooltip_Course_ApplicationsTitle;

        public LocalisedString Tooltip_Course_StudentIntakeTitle;

        public LocalisedString Tooltip_Course_TuitionFeesTitle;

        public LocalisedString Tooltip_Course_LearningRateTitle;

        public LocalisedString Tooltip_Course_ApplicationsBaseMessage;

        public LocalisedString Tooltip_Course_ApplicationsMarketingMessage;

        public LocalisedString Tooltip_Course_ApplicationsFeesMessage;

        public LocalisedString Tooltip_Course_ApplicationsBonusMessage;

        public LocalisedString Tooltip_Course_StudentIntakeMessage;

        public LocalisedString Tooltip_Course_StudentIntakeThrottledMessage;

        public LocalisedString Tooltip_Course_TuitionFeesMessage;

        public LocalisedString Tooltip_Course_TuitionFeesNormalMessage;

        public LocalisedString Tooltip_Course_TuitionFeesHappinessMessage;

        public LocalisedString Tooltip_Course_LearningRateMessage;

        public LocalisedString AttributePositiveEffect;

        public LocalisedString AttributeNegativeEffect;

        public LocalisedString ChallengeMode_TrophyCount;

        public LocalisedString ChallengeMode_Bronze;

        public LocalisedString ChallengeMode_Silver;

        public LocalisedString ChallengeMode_Gold;

        public LocalisedString ChallengeMode_NoTrophy;

        public LocalisedString ChallengeMode_BestTrophyAndScore;

        public LocalisedString ChallengeMode_CurrentTrophyAndScore;

        public LocalisedString ChallengesRewardItemTootipText;

        public LocalisedString RequiredDLC;

        public static LocalisedStringCodeRef Instance
        {
            get;
            set;
        }

        public LocalisedString Saveload_LoadCareerDLCMissingWarningTitle
        {
            get
            {
#if UNITY_GAMECORE || UNITY_XBOXONE
                return Saveload_LoadCareerDLCMissingWarningTitle_XBX;
#elif UNITY_SWITCH
                return Saveload_LoadCareerDLCMissingWarningTitle_Switch;
#else
                return Saveload_LoadCareerDLCMissingWarningTitle_Default;
#endif
            }
        }

        public LocalisedString Saveload_LoadCareerDLCMissingWarningBody
        {
            get
            {
#if UNITY_GAMECORE || UNITY_XBOXONE
                return Saveload_LoadCareerDLCMissingWarningBody_XBX;
#elif UNITY_SWITCH
                return Saveload_LoadCareerDLCMissingWarningBody_Switch;
#else
                return Saveload_LoadCareerDLCMissingWarningBody_Default;
#endif
            }
        }

        public LocalisedString Saveload_LoadLevelDLCMissingWarningTitle
        {
            get
            {
#if UNITY_GAMECORE || UNITY_XBOXONE
                return Saveload_LoadLevelDLCMissingWarningTitle_XBX;
#elif UNITY_SWITCH
                return Saveload_LoadLevelDLCMissingWarningTitle_Switch;
#else
                return Saveload_LoadLevelDLCMissingWarningTitle_Default;
#endif
            }
        }

        public LocalisedString Saveload_LoadLevelDLCMissingWarningBody
        {
            get
            {
#if UNITY_GAMECORE || UNITY_XBOXONE
                return Saveload_LoadLevelDLCMissingWarningBody_XBX;
#elif UNITY_SWITCH
                return Saveload_LoadLevelDLCMissingWarningBody_Switch;
#else
                return Saveload_LoadLevelDLCMissingWarningBody_Default;
#endif
            }
        }

        public LocalisedString Saveload_LoadRoomTemplateDLCMissingWarningTitle
        {
            get
            {
#if UNITY_GAMECORE || UNITY_XBOXONE
                return Saveload_LoadRoomTemplateDLCMissingWarningTitle_XBX;
#elif UNITY_SWITCH
                return Saveload_LoadRoomTemplateDLCMissingWarningTitle_Switch;
#else
                return Saveload_LoadRoomTemplateDLCMissingWarningTitle_Default;
#endif
            }
        }

        public LocalisedString Saveload_LoadRoomTemplateDLCMissingWarningBody
        {
            get
            {
#if UNITY_GAMECORE || UNITY_XBOXONE
                return Saveload_LoadRoomTemplateDLCMissingWarningBody_XBX;
#elif UNITY_SWITCH
                return Saveload_LoadRoomTemplateDLCMissingWarningBody_Switch;
#else
                return Saveload_LoadRoomTemplateDLCMissingWarningBody_Default;
#endif
            }
        }

        public LocalisedString Saveload_LoadSandboxDLCMissingWarningTitle
        {
            get
            {
#if UNITY_GAMECORE || UNITY_XBOXONE
                return Saveload_LoadSandboxDLCMissingWarningTitle_XBX;
#elif UNITY_SWITCH
                return Saveload_LoadSandboxDLCMissingWarningTitle_Switch;
#else
                return Saveload_LoadSandboxDLCMissingWarningTitle_Default;
#endif
            }
        }

        public LocalisedString Saveload_LoadSandboxDLCMissingWarningBody
        {
            get
            {
#if UNITY_GAMECORE || UNITY_XBOXONE
                return Saveload_LoadSandboxDLCMissingWarningBody_XBX;
#elif UNITY_SWITCH
                return Saveload_LoadSandboxDLCMissingWarningBody_Switch;
#else
                return Saveload_LoadSandboxDLCMissingWarningBody_Default;
#endif
            }
        }

        public LocalisedString System_ControllerDisconnectedTitle
        {
            get
            {
#if UNITY_PS4 || UNITY_PS5
                return System_ControllerDisconnectedTitlePS;
#elif UNITY_GAMECORE || UNITY_XBOXONE
                return System_ControllerDisconnectedTitleXBX;
#else
                return System_ControllerDisconnectedTitleDefault;
#endif
            }
        }

        public LocalisedString System_ControllerDisconnectedBody
        {
            get
            {
#if UNITY_PS4 || UNITY_PS5
                return System_ControllerDisconnectedBodyPS;
#elif UNITY_GAMECORE || UNITY_XBOXONE
                return System_ControllerDisconnectedBodyXBX;
#else
                return System_ControllerDisconnectedBodyDefault;
#endif
            }
        }
    }
}
