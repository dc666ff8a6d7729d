
/*
 * Declares staff and job-applicant event payloads implementing BELLENO.Core.IGameEvent, each
 * holding only public fields. Applicant-stage events carry a JobApplicant and later ones a
 * StaffInstance, while Resign and ResignWarning use a bare Entity and Pickup a CharacterInstance.
 * HireCompleted and Arrived are structs, so they are copied by value wherever they are passed,
 * unlike the class events.
 */
namespace JALTETOR.CharacterEvents.Staff
{
    public class OpenStaffCV : BELLENO.Core.IGameEvent
    {
        public JobApplicant JobApplicant;
    }

    public class ApplicantAdded : BELLENO.Core.IGameEvent
    {
        public JobApplicant JobApplicant;
    }

    public class ApplicantRemoved : BELLENO.Core.IGameEvent
    {
        public JobApplicant JobApplicant;
    }

    public class Hire : BELLENO.Core.IGameEvent
    {
        public JobApplicant JobApplicant;
    }

    /// <summary>
    /// Carries both the StaffInstance and the JobApplicant, so a handler can reach either side of
    /// the cancelled hire.
    /// </summary>
    public class HireCancelled : BELLENO.Core.IGameEvent
    {
        public StaffInstance Staff;
        public JobApplicant JobApplicant;
    }

    public struct HireCompleted : BELLENO.Core.IGameEvent
    {
        public StaffInstance Staff;
        public JobApplicant JobApplicant;
    }

    public class Reject : BELLENO.Core.IGameEvent
    {
        public JobApplicant JobApplicant;

        public EStaffType staffType;
    }

    public class Pickup : BELLENO.Core.IGameEvent
    {
        public CharacterInstance Staff;
    }

    public class Fire : BELLENO.Core.IGameEvent
    {
        public StaffInstance Staff;
    }

    public class OnTour : BELLENO.Core.IGameEvent
    {
        public StaffInstance Staff;
        public ECLeavingCampus.EReason Reason;
    }

    public class Leave : BELLENO.Core.IGameEvent
    {
        public StaffInstance Staff;
    }

    public class Destroyed : BELLENO.Core.IGameEvent
    {
        public StaffInstance Staff;
    }

    /// <summary>
    /// Shares its name with the student Arrived class, and only the namespace tells them apart, so
    /// code using both must qualify or import the right one.
    /// </summary>
    public struct Arrived : BELLENO.Core.IGameEvent
    {
        public StaffInstance Staff;
    }

    public class SalaryChanged : BELLENO.Core.IGameEvent
    {
        public StaffInstance Staff;
    }

    public class Promoted : BELLENO.Core.IGameEvent
    {
        public StaffInstance Staff;
    }

    public class QualificationLevelUp : BELLENO.Core.IGameEvent
    {
        public StaffInstance Staff;
        public XPLevel Level;
        public QualificationDefinition Qualification;
    }

    public class Resign : BELLENO.Core.IGameEvent
    {
        public Unity.Entities.Entity Staff;
    }

    public class ResignWarning : BELLENO.Core.IGameEvent
    {
        public Unity.Entities.Entity Staff;
    }

    public class StartTraining : BELLENO.Core.IGameEvent
    {
        public StaffInstance Staff;
        public QualificationDefinition Qualification;
    }

    public class TrainingComplete : BELLENO.Core.IGameEvent
    {
        public StaffInstance Staff;
        /// <summary>
        /// A plain int here, whereas QualificationLevelUp carries an XPLevel.
        /// </summary>
        public int Level;
        public QualificationDefinition Qualification;
        public bool Promoted;

        /// <summary>
        /// Static, so one delegate is shared by every TrainingComplete rather than stored per
        /// event. It is null until a handler is attached, and invoking it then throws unless the
        /// caller uses ?.Invoke.
        /// </summary>
        public static System.Action<TrainingComplete> Event;
    }

    public class JobExclusionChanged : BELLENO.Core.IGameEvent
    {
        public StaffInstance Staff;
        public bool CouldTeach;
    }

    public class PatientTreatmentComplete : BELLENO.Core.IGameEvent
    {
        public StaffInstance Teacher;
        public ETreatmentOutcome Outcome;
    }

}
