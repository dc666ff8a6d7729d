/*
 * Declares event payload types about patients. Each is a class implementing
 * BELLENO.Core.IGameEvent that holds only public fields and has no behaviour. Most identify the
 * patient by an ECS Entity, while Spawned carries a VisitorInstance instead.
 */
namespace JALTETOR.CharacterEvents.Patient
{
    public class TreatmentComplete : BELLENO.Core.IGameEvent
    {
        public ETreatmentOutcome Outcome;
        public Unity.Entities.Entity Room;
        public Unity.Entities.Entity Patient;

        /// <summary> What the cure came to. </summary>
        public CureData dataCure;

        /// <summary>
        /// Nested struct, so assigning dataCure copies its single field by value rather than
        /// sharing it between events.
        /// </summary>
        public struct CureData
        {
            public BELLENO.Core.LogicalResultAndTreatment CorrectTreatmentAndResult;
        }
    }

    public class IssueAcquired : BELLENO.Core.IGameEvent
    {
        public Unity.Entities.Entity Patient;
        public CharacterStatusEffectDefinitionPatientTreatment Issue;
    }

    public class Spawned : BELLENO.Core.IGameEvent
    {
        public VisitorInstance Patient;
    }

    public class RageQuit : BELLENO.Core.IGameEvent
    {
        public Unity.Entities.Entity Patient;
    }

    public class SentHome : BELLENO.Core.IGameEvent
    {
        public Unity.Entities.Entity Patient;
    }

    public class IllnessesCuredStatsUpdated : BELLENO.Core.IGameEvent
    {
        /// <summary>
        /// The two flags are separate bools that default to false, so any combination of them may
        /// be set.
        /// </summary>
        public bool CureStreakUpdated;
        public bool IllnessesCuredUpdated;
        public int CuredStreakCount;
    }

    public class LeavingCampus : BELLENO.Core.IGameEvent
    {
        public Unity.Entities.Entity Patient;
    }

}
