using BELLENO.Core.Localisation;

namespace JALTETOR;

/// <summary>
/// A treatment session for one illness in one treatment room type.
/// </summary>
public class RecoverySessionDefinition
{
	public LocalisedString Name;
}
