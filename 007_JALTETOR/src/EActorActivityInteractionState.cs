namespace JALTETOR;

/// <summary>
/// Where an actor stands in its interaction with an activity.
/// </summary>
public enum EActorActivityInteractionState
{
	None
}
