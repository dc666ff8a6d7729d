namespace JALTETOR;

/// <summary>
/// How an interaction may be shared between characters.
/// </summary>
public enum EInteractionSharingLimitation
{
	Anonymous,
}
