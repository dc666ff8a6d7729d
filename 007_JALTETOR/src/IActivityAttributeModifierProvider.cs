namespace JALTETOR;

/// <summary>
/// An activity that modifies attributes: it names the attributes it adds to the activity attribute table.
/// </summary>
public interface IActivityAttributeModifierProvider
{
	ActivityAttributeDefinition[] GetAttributeDefinitions();
}
