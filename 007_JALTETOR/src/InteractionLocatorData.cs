namespace JALTETOR;

/// <summary>
/// The locator of one child interaction.
/// </summary>
public class InteractionLocatorData
{
	public InteractionLocator Locator;
}
