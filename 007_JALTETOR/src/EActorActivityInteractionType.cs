namespace JALTETOR;

/// <summary>
/// What an actor asks of a running activity.
/// </summary>
public enum EActorActivityInteractionType
{
	ActorJoin,
	ActorLeave
}
