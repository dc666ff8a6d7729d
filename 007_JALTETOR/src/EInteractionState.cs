namespace JALTETOR;

/// <summary>
/// The stage a character's interaction is in.
/// </summary>
public enum EInteractionState
{
	BeginningInteraction,
	BeginningInteractionPreEnteringRun,
}
