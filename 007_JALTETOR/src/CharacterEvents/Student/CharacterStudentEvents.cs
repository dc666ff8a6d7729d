/*
 * Declares student event payloads, each a class implementing BELLENO.Core.IGameEvent with only
 * public fields and no behaviour. Types differ in how they name the student: some carry a
 * StudentInstance, others a bare Unity.Entities.Entity, and ClubJoined calls it Member. Arrived,
 * Leave, Destroyed and PatientTreatmentComplete share names with staff types, so the namespace
 * decides which one a subscriber gets.
 */
namespace JALTETOR.CharacterEvents.Student
{
    public class Arrived : BELLENO.Core.IGameEvent
    {
        public StudentInstance Student;
    }

    public class MovedIn : BELLENO.Core.IGameEvent
    {
        public Unity.Entities.Entity Student;
    }

    public class Leave : BELLENO.Core.IGameEvent
    {
        public StudentInstance Student;
    }

    /// <summary>
    /// Holds both a StudentInstance and a CharacterInstance as separate references, and nothing
    /// here ties them together, so either may be set without the other.
    /// </summary>
    public class Destroyed : BELLENO.Core.IGameEvent
    {
        public StudentInstance Student;

        public CharacterInstance character;
    }

    public class SendToExtraTuition : BELLENO.Core.IGameEvent
    {
        public StudentInstance Student;
    }

    /// <summary>
    /// ExtraTuitionComplete and PatientTreatmentComplete below have identical fields but are
    /// distinct types, so a handler for one never receives the other.
    /// </summary>
    public class ExtraTuitionComplete : BELLENO.Core.IGameEvent
    {
        public StudentInstance Student;
        public float XPGained;
        public float AssessmentScore;
    }

    public class PatientTreatmentComplete : BELLENO.Core.IGameEvent
    {
        public StudentInstance Student;
        public float XPGained;
        public float AssessmentScore;
    }

    public class AcademicLevelUp : BELLENO.Core.IGameEvent
    {
        public Unity.Entities.Entity Student;
        public XPLevel Level;
        /// <summary>
        /// LevelDelta is a separate int beside Level, so it can hold a change of more than one
        /// level in a single event.
        /// </summary>
        public int LevelDelta;
    }

    public class ClassEnd : BELLENO.Core.IGameEvent
    {
        public Unity.Entities.Entity Student;
        public AcademicActivityInstance Activity;
        /// <summary>
        /// Top and AtRisk are independent bools defaulting to false, and nothing here prevents both
        /// being true.
        /// </summary>
        public bool Top;
        public bool AtRisk;
    }

    public class ClubJoined : BELLENO.Core.IGameEvent
    {
        public Unity.Entities.Entity Member;
        public StaffInstance Staff;
        public ClubDefinition Club;
    }

    public class ClubEarnXP : BELLENO.Core.IGameEvent
    {
        public ClubDefinition Club;
        public float Amount;

        /// <summary>
        /// Carries the club both as a ClubDefinition and as an int ID, with nothing here keeping
        /// the two in step.
        /// </summary>
        public int ClubID;

        /// <summary>
        /// The ID of the goal that awarded the XP, if a goal did.
        /// </summary>
        public int Source;
    }

    /// <summary>
    /// Names the student by StudentInstance, whereas ClubJoined above uses an Entity called Member
    /// and ClubEarnXP names no student at all.
    /// </summary>
    public class ClubLevelUp : BELLENO.Core.IGameEvent
    {
        public StudentInstance Student;
        public ClubDefinition Club;
        public XPLevel Level;
    }

    public class RelationshipLevelUp : BELLENO.Core.IGameEvent
    {
        public Relationship Relationship;
    }

    public class Graduated : BELLENO.Core.IGameEvent
    {
        public Unity.Entities.Entity Student;
    }

    public class GraduatedFail : BELLENO.Core.IGameEvent
    {
        public Unity.Entities.Entity Student;
    }

    public class PassedYear : BELLENO.Core.IGameEvent
    {
        public Unity.Entities.Entity Student;
    }

    public class Failed : BELLENO.Core.IGameEvent
    {
        public Unity.Entities.Entity Student;
    }

    public class SelfStudyStarted : BELLENO.Core.IGameEvent
    {
        public Unity.Entities.Entity Student;
        public SelfStudyDefinition Definition;
    }

    public class SelfStudyComplete : BELLENO.Core.IGameEvent
    {
        public Unity.Entities.Entity Student;
        public SelfStudyDefinition Definition;
    }

    public class SelfStudyFailed : BELLENO.Core.IGameEvent
    {
        public Unity.Entities.Entity Student;
        public SelfStudyDefinition Definition;
    }

    /// <summary>
    /// Carries only the student entity and no SelfStudyDefinition, unlike the started, complete and
    /// failed events above.
    /// </summary>
    public class SelfStudyMissingRequirements : BELLENO.Core.IGameEvent
    {
        public Unity.Entities.Entity Student;
    }

    public class SelfStudyRequirementsMet : BELLENO.Core.IGameEvent
    {
        public Unity.Entities.Entity Student;
    }

    public class Expelled : BELLENO.Core.IGameEvent
    {
        public Unity.Entities.Entity Student;
    }

    public class ExpelledFail : BELLENO.Core.IGameEvent
    {
        public Unity.Entities.Entity Student;
    }

    public class DroppedOut : BELLENO.Core.IGameEvent
    {
        public Unity.Entities.Entity Student;
    }

    public class DroppedOutWarning : BELLENO.Core.IGameEvent
    {
        public Unity.Entities.Entity Student;
    }

    public class ResearchDiscovered : BELLENO.Core.IGameEvent
    {
        public Unity.Entities.Entity Student;
        public ResearchProjectDefinition Project;
    }

    public class Inspired : BELLENO.Core.IGameEvent
    {
        public StudentInstance Student;
        /// <summary>
        /// Typed as QualificationModifier_Inspiration, while ExtraTuitionBoost takes
        /// QualificationModifier_ExtraTuition, so each event accepts only its own modifier type.
        /// </summary>
        public QualificationModifier_Inspiration Modifier;
    }

    public class ExtraTuitionBoost : BELLENO.Core.IGameEvent
    {
        public StudentInstance Student;
        public QualificationModifier_ExtraTuition Modifier;
    }

    public class ToggleFavourite : BELLENO.Core.IGameEvent
    {
        public StudentInstance Student;
    }

    /// <summary>
    /// The Entered and Exited types below each carry only a StudentInstance, and the place is
    /// encoded in the type rather than in a field.
    /// </summary>
    public class EnteredBuilding : BELLENO.Core.IGameEvent
    {
        public StudentInstance Student;
    }

    public class EnteredKiosk : BELLENO.Core.IGameEvent
    {
        public StudentInstance Student;
    }

    public class EnteredLectureHall : BELLENO.Core.IGameEvent
    {
        public StudentInstance Student;
    }

    public class EnteredCanteen : BELLENO.Core.IGameEvent
    {
        public StudentInstance Student;
    }

    public class ExitedBuilding : BELLENO.Core.IGameEvent
    {
        public StudentInstance Student;
    }

    public class ExitedKiosk : BELLENO.Core.IGameEvent
    {
        public StudentInstance Student;
    }

    public class ExitedLectureHall : BELLENO.Core.IGameEvent
    {
        public StudentInstance Student;
    }

    public class ExitedCanteen : BELLENO.Core.IGameEvent
    {
        public StudentInstance Student;
    }
}
