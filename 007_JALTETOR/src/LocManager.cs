using BELLENO.Core.Localisation;

namespace JALTETOR;

/// <summary>
/// Fills the local variables of localised strings.
/// </summary>
public static class LocManager
{
	/// <summary>
	/// Sets the variable name of target to the current text of value.
	/// </summary>
	public static void LocalVar(LocalisedString target, string name, LocalisedString value)
	{
		target?.SetParameter(name, value?.GetLocalisedString());
	}
}
