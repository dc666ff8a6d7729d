namespace JALTETOR;

/// <summary>
/// Adds nothing to WidgetTextWithIcon and exists as its own type for student archetype labels.
/// </summary>
public class WidgetSimpleStudentArchetype : WidgetTextWithIcon
{
}
