using Unity.Entities;
using UnityEngine;
using BELLENO.Core.GOOSE;

namespace JALTETOR;

/// <summary>
/// A class rather than a struct, so it is a managed component and cannot be used from
/// Burst-compiled jobs.
/// </summary>
public class ECTaskDynamicInteractionManaged : IComponentData
{
	public bool JoinRequested;

	public DynamicInteractionHandle Handle;

	public bool Triggered;

	/// <summary>
	/// The control entry the interaction runs for, its state, the actor interaction in progress,
	/// the actors waiting to join and the manager's id for the request.
	/// </summary>
	public int idxControlTask;

	public EActorActivityInteractionState interactionState;

	public (Actor Actor, EActorActivityInteractionType Type) actorInteraction;

	public System.Collections.Generic.List<Actor> joiningActors = new System.Collections.Generic.List<Actor>();

	public int requestId;
}
