/*
 * An asset with an ID that holds the challenge manager's settings. These are the list of schedule
 * definitions, two weighted status-effect arrays named for staff and student arrival, and an
 * integer cap on concurrent plot objectives. Each weighted entry pairs a float weight with one
 * status-effect definition.
 */
namespace JALTETOR
{
    using BELLENO.Core.Serialisation;

    public class ChallengesManagerConfig : ScriptableObjectWithID
    {
        public System.Collections.Generic.List<ChallengeScheduleDefinition> Schedules;
        public WeightedStatusEffect[]                                        WeightedStaffArrivalStatusEffects;

        [UnityEngine.Serialization.FormerlySerializedAs("WeightedStudentArrivalStatusEffects")]
        public WeightedStatusEffect[] WeightedStudentArrivalStatusEffects;
        public int         MaxNumConcurrentPlotObjectives;
        [System.Serializable] public class WeightedStatusEffect
        {
            public float                         Weight;
            public CharacterStatusEffectBaseDefinition StatusEffect;
        }

        public void OnUnloaded() { }
    }
}
