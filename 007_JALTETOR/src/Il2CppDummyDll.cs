using Unity.Entities;
using System.Collections.Generic;

namespace JALTETOR
{
/// <summary>
/// Advisor message styles. Notification, Graduation and EndOfYear carry no call to action; Warning
/// and Suggestion are the styles left to prompt the player.
/// </summary>
public enum EAdvisorMessageStyle
{
    Warning,
    Suggestion,
    Notification,      // A message that has no calls to action 
    Graduation,       // A notification dedicated to celebrating a graduation
    EndOfYear        // A notification dedicated to communicating the end of year
}

/// <summary>
/// Student need attributes. The order fixes each member's integer value, so inserting a member
/// shifts every later one and any stored or indexed value.
/// </summary>
public enum EAttribute
{
    Energy,
    Happiness,
    Hygiene,
    Food,
    Drink,
    ToiletComfort,
    Litter,
    Social,
    Health,
    Sober,
    Fun,
    Target,
    AttractiveToSubject,
    MaintainEquipment,
    AdjustWeather
}

public enum EBlueprintFloorAreaType
{
    /// <summary>
    /// The area that is defining the space of the room using drag motion
    /// </summary>
    DragArea,
    /// <summary>
    /// The final resulting area (definition with wall tiles)
    /// </summary>
    ResultantMainArea,
    /// <summary>
    /// The area we use to find and remove wall tiles
    /// </summary>
    MainAreaRemoveTiles,
    /// <summary>
    /// The area instance that is generated in new edit mode
    /// </summary>
    EditNewArea,
    /// <summary>
    /// The area instance that is generated in copy mode
    /// </summary>
    EditNewCopyArea,
    /// <summary>
    /// The area instance that is generated in reno mode
    /// </summary>
    EditNewRenoArea,
    /// <summary>
    /// The area instance that is generated in edit mode
    /// </summary>
    EditExistingArea
}

public enum EBudgetStatus
{
    Neutral,
    Positive,
    Negative
}
public enum EBuffType
{
    RoomTreatmentPower,
    IllnessTreatmentPower,
    ChemicalUsageRate,
    NoResearchingFromAllConsumptions,
    CaffeineReductionRate,
    CuriosityApproachMotivationIncreaseRate,
    CuriosityNoiseBoostRate,
    ExtroversionApproachMotivationIncreaseRate,
    ExtroversionChatProximityIncreaseRate,
    ConformityApproachMotivationIncreaseRate,
    ConformityGroupingProximityIncreaseRate,
    GenuinenessApproachMotivationIncreaseRate,
    GenuinenessSlownessGracePeriodIncreaseRate,
    CleanlinessApproachMotivationIncreaseRate,
    CleanlinessBinProximityIncreaseRate,
    VampireIncreaseRate,
    ReceivedVampiricEffectIncreaseRate,
    NavigationNoiseTolerance,
    /// <summary>
    /// NumTypes comes after the real buff kinds, so its value equals their count; new
    /// kinds must go before it.
    /// </summary>
    NumTypes
}
/// <summary>
/// This is a class, not a struct, because it holds managed references (activity owners,
/// membership); as an IComponentData class it is stored as a managed component.
/// </summary>
public partial class ECActionClub : IComponentData
{
    public IActivityOwner ActivityOwner;
    /// <summary>
    /// The Last* fields keep the previous target beside the current one, so a change of club or
    /// room can be told apart from staying put.
    /// </summary>
    public IActivityOwner LastActivityOwner;
    public Entity Room;
    public Entity LastRoom;
    public ClubMembership Membership;

    public SimpleCurveEvaluator CurveDesireScore;

    public SimpleCurveEvaluator CurveDistanceScore;

    public SimpleCurveEvaluator CurveParticipantsScore;

    public bool IsResetting;

    public bool ShouldReceiveEndEffect;

    public CharacterUID CharacterUID;
    public int ClubUID;
    public RoomUID RoomUID;
    public PersistentAIID ActivityOwnerUID;
    public ActivityID ActivityID;
    public UniqueActionContext UniqueActionContext;
    public int Rank;

    public ECActionClub()
    {
    }

    public ECActionClub(ECActionState state, CharacterUID characterUID, int clubUID, RoomUID roomUID, PersistentAIID activityOwnerUID, ActivityID activityID, UniqueActionContext uniqueActionContext, uint rank)
    {
        CharacterUID = characterUID;
        ClubUID = clubUID;
        RoomUID = roomUID;
        ActivityOwnerUID = activityOwnerUID;
        ActivityID = activityID;
        UniqueActionContext = uniqueActionContext;
        Rank = (int)rank;
    }
}
public struct ECActionCommonInfo : IComponentData
{
    public Entity Room;

    public bool DebugUsesItem;

    public Entity Item;

    // Per-location entry of the save form (ECActionCommonInfoSaveData.Locations).
    public struct SaveData
    {
    }
}
/// <summary>
/// Save form of ECActionCommonInfo: Entity handles are replaced by integer IDs for storage, and
/// DebugUsesItem is not kept.
/// </summary>
public struct ECActionCommonInfoSaveData
{
    public int RoomID;

    public int ItemID;

    public Dictionary<int, ECActionCommonInfo.SaveData> Locations;

    public ECActionCommonInfoSaveData(Dictionary<int, ECActionCommonInfo.SaveData> locations)
    {
        this = default;
        Locations = locations;
    }
}
public partial struct ECActionEvents : IComponentData
{
    public int GraphID;

    public int LastGraphID;

    public int EventID;

    public int LastEventID;

    public int ActivityID;

    public int LastActivityID;

    public SimpleCurveEvaluator RoomPrestigeCurve;

    public SimpleCurveEvaluator SpectatorRoomDistanceCurve;
}
public struct ECActionExtraTuition : IComponentData
{
    public int RoomID;

    public int LastRoomID;

    public int ActivityID;

    /// <summary>
    /// SessionEndTime is an absolute time, while CooldownInSeconds and SessionDurationInSeconds are
    /// spans; compare the end time against the current time, not against a duration.
    /// </summary>
    public float SessionEndTime;

    public float CooldownInSeconds;

    public float SessionDurationInSeconds;

    public bool Waiting;

    public int WaitForRoomGraphID;

    public float CurrentActionScoreBoost;

    public float PlayerRequestExtraTuitionScoreBoost;

    public SimpleCurveEvaluator RoomDistanceCurve;

    public SimpleCurveEvaluator QueueCurve;

    public SimpleCurveEvaluator AssessmentScoreCurve;

    public float FailRiskMultiplier;
}
public struct ECActionIdle : IComponentData
{
    public Entity Room;

    public Entity LastRoom;

    public int GraphID;

    /// <summary>
    /// Whether idling may fall back to the room the student is already in when no other room is
    /// picked.
    /// </summary>
    public bool AllowCurrentRoomFallback;

    public float CurrentRoomMultiplier;

    public float EnergyMultiplier;

    public SimpleCurveEvaluator DistanceMultiplier;

    public SimpleCurveEvaluator PrestigeMultiplier;

    public SimpleCurveEvaluator RoomCapacityCurve;
}
/// <summary>
/// A class for the same reason as ECActionClub: it holds managed recruitment item references.
/// </summary>
public class ECActionJoinClub : IComponentData
{
    public ClubRecruitmentItem RecruitmentItem;

    public ClubRecruitmentItem LastRecruitmentItem;

    public float MinSearchRadius;

    public float NeedThreshold;

    public SimpleCurveEvaluator DistanceCurve;

    public SimpleCurveEvaluator QueueCurve;

    public SimpleCurveEvaluator PrestigeCurve;
}
public struct ECActionLearn : IComponentData
{
    public Entity ActivityEntity;

    public Entity LastRoom;

    public bool ClassIsReady;

    /// <summary>
    /// ClassWasReady keeps the previous value of ClassIsReady, so the change into or out of ready
    /// can be detected.
    /// </summary>
    public bool ClassWasReady;

    public bool HeadingToNextLesson;

    public int ClassNotReadyGraphID;

    public float TimeToLeaveBeforeEnd;

    /// <summary>
    /// The module of the activity the action learns.
    /// </summary>
    public string ModuleName;

    /// <summary>
    /// Set once the action's result has been scored against the module.
    /// </summary>
    public bool Evaluated;
}
public struct ECActionMedicalCare : IComponentData
{
    /// <summary>
    /// Run as a medical-care action starts, with the character and the action's data.
    /// </summary>
    public delegate void StartAction(Entity characterEntity, ref ECActionMedicalCare data);

    public static StartAction startActionDelegate;

    public bool medicalCareComplete;

    // Success threshold the action was started with; compared with the patient's current one.
    public float successValueMin;

    public int RoomID;

    public int LastRoomID;

    public int ActivityID;

    public bool Waiting;

    public int WaitForRoomGraphID;

    public float CurrentActionScoreBoost;

    public float RoomStaffedMultiplier;

    public SimpleCurveEvaluator RoomDistanceCurve;

    public SimpleCurveEvaluator QueuePositionCurve;

    public float PlayerRequestMedicalCareScoreBoost;
}
public struct ECActionMedicalConsultation : IComponentData
{
    public int RoomID;

    public int LastRoomID;

    public int ActivityID;

    public float CurrentActionScoreBoost;

    public float RoomStaffedMultiplier;

    public float StudentPostTreatmentWaitTime;

    public SimpleCurveEvaluator RoomDistanceCurve;

    public float PlayerRequestMedicalConsultationScoreBoost;

    public float SessionEndTime;
}
/// <summary>
/// A managed component because it refers to a graph definition and behaviour modifier objects.
/// </summary>
public class ECActionMicroBehaviour : IComponentData
{
    public BELLENO.Core.GOOSE.GraphDefinition Graph;

    public CharacterModifier_Behaviour Behaviour;

    public CharacterModifier_Behaviour LastBehaviour;
}
public struct ECActionMoveIntoDorm : IComponentData
{
    public Entity Room;

    public Entity LastRoom;

    public int GraphMoveInID;
}
public struct ECActionPastoralCare : IComponentData
{
    public int RoomID;

    public int LastRoomID;

    public int ActivityID;

    public bool Waiting;

    public int WaitForRoomGraphID;

    public float CurrentActionScoreBoost;

    public float RoomStaffedMultiplier;

    public SimpleCurveEvaluator RoomDistanceCurve;

    public SimpleCurveEvaluator QueuePositionCurve;

    public float PlayerRequestPastoralCareScoreBoost;
}
public struct ECActionPatientTreatment : IComponentData
{
    public int RoomID;

    public int LastRoomID;

    public int ActivityID;

    public bool Waiting;

    public int WaitForRoomGraphID;

    public float CurrentActionScoreBoost;

    public float RoomStaffedMultiplier;

    public SimpleCurveEvaluator RoomDistanceCurve;

    public SimpleCurveEvaluator QueuePositionCurve;

    public float PlayerRequestPatientTreatmentScoreBoost;

    public float SessionEndTime;
}
}
