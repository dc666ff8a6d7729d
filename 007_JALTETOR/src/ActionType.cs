/*
 * Enumerates the kinds of action a pick can name.
 */
namespace JALTETOR
{
    public enum ActionType
    {
        /// <summary>
        /// None is first, so it is 0 and the default of any unassigned ActionType; values are
        /// implicit, so inserting a member renumbers later ones.
        /// </summary>
        None,
        Club,
        Event,
        ExtraTuition,
        Idle,
        JoinClub,
        Learn,
        Leave,
        MedicalCare,
        MicroBehaviour,
        MoveIntoDorm,
        PastoralCare,
        Relationship,
        SatisfyNeeds,
        SelfStudy,
        StaffBreak,
        Teach,
        Training,
        Work,
        PersonalGoal,
        PatientTreatment,
        MedicalConsultation,
    }
}
