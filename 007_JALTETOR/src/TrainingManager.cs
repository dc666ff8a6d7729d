namespace JALTETOR
{
    /// <summary>
    /// Starts, switches and cancels the training of the staff.
    /// </summary>
    public class TrainingManager
    {
        /// <summary>
        /// Starts the staff member studying the qualification, in place of any training under way;
        /// null cancels the training.
        /// </summary>
        public void ChangeOrResetStaffTraining(StaffInstance staff, QualificationDefinition qualification)
        {
            if (staff == null)
                return;
            if (qualification == null)
                staff.TrainingProgress.CurrentTraining = null;
            else
                staff.BeginStudying(qualification);
        }
    }
}
