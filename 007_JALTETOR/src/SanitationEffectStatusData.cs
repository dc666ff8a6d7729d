namespace JALTETOR;

/// <summary>
/// Sanitation status effects; NONE once every treatment is done.
/// </summary>
public enum SanitationEffectStatusData
{
	NONE
}
