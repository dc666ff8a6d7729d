namespace JALTETOR;

public partial class WidgetCourseRequirement
{
    /// <summary>
    /// The requirement shown and its state.
    /// </summary>
    public CourseRequirement Requirement { get; private set; }

    public CourseRequirementState State { get; private set; }

    public void SetRequirement(CourseRequirement requirement)
    {
        Requirement = requirement;
        if (_textMain != null && requirement != null && requirement.DisplayText != null)
            _textMain.text = requirement.DisplayText.GetLocalisedString();
    }

    public void SetState(CourseRequirementState state, Services.Localisation localisation)
    {
        State = state;
    }
}
