namespace JALTETOR;

/// <summary>
/// A WidgetTextWithIcon that labels a student archetype with its name and icon.
/// </summary>
public class WidgetSimpleStudentArchetype : WidgetTextWithIcon
{
	/// <summary>
	/// Shows the archetype's name and icon.
	/// </summary>
	public void Set(StudentArchetypeDefinition archetype)
	{
		Set(archetype.GetDisplayName(ESex.CharacterNone)?.GetLocalisedString(), archetype.Icon);
	}
}
