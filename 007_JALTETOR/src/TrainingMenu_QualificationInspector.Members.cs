namespace JALTETOR
{
    public partial class TrainingMenu_QualificationInspector
    {
        /// <summary>
        /// Fills one requirement widget for the qualification shown: ticked once the staff member's
        /// level reaches the training's, else needed (or locked when they cannot train). True while
        /// the training is still to do.
        /// </summary>
        private bool SetRequirementData(WidgetCourseRequirement requirement, int trainingLevel, int currentLevel, bool canTrain, bool isCourseQualification)
        {
            bool toDo = currentLevel < trainingLevel;
            WidgetCourseRequirement.Data.EIconState state = !toDo
                ? WidgetCourseRequirement.Data.EIconState.Tick
                : canTrain ? WidgetCourseRequirement.Data.EIconState.Necessary : WidgetCourseRequirement.Data.EIconState.Locked;
            requirement.Set(new WidgetCourseRequirement.Data
            {
                Title = _currentQualification.NameKey,
                Icon = _currentQualification.Icon,
                State = state,
            });
            return toDo;
        }
    }
}
