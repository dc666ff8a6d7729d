/*
 * Save container for a character's action state. It has one field per action kind, and each field
 * holds that action type's nested SaveData. Every field can hold null, so a missing action is told
 * apart from one saved with default values.
 */
namespace JALTETOR
{
    public struct CharacterActionSaveData
    {
        public ActionClub.SaveData?            Club;
        public ActionEvents.SaveData?          Events;
        public ActionExtraTuition.SaveData?    ExtraTuition;
        /// <summary>
        /// The field is named FreeTime but typed with ActionSatisfyNeeds save data, so look for
        /// either name when tracing this action.
        /// </summary>
        public ActionSatisfyNeeds.SaveData?    FreeTime;
        public ActionIdle.SaveData?            Idle;
        public ActionJoinClub.SaveData?        JoinClub;
        public ActionLearn.SaveData?           Learn;
        public ActionLeave.SaveData?           Leave;
        public ActionMedicalCare.SaveData?     MedicalCare;
        public ActionMicroBehaviour.SaveData?  MicroBehaviour;
        public ActionPastoralCare.SaveData?    PastoralCare;
        public ActionRelationship.SaveData?    Relationship;
        public ActionSelfStudy.SaveData?       SelfStudy;
        public ActionStaffBreak.SaveData?      StaffBreak;
        public ActionTeach.SaveData?           Teach;
        public ActionTraining.SaveData?        Training;
        public ActionWork.SaveData?            Work;
        public ActionMoveIntoDorm.SaveData?    MoveIntoDorm;
        public ActionPersonalGoal.SaveData?    PersonalGoal;
        public ActionPatientTreatment.SaveData? PatientTreatment;
        public ActionMedicalConsultation.SaveData? MedicalConsultation;
    }
}
