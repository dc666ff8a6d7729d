using System;
using System.Collections.Generic;
using BELLENO.Core.GOOSE;
using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// Runs the interactions that graphs request on the fly. One instance serves the game; it knows the
/// interactable items by UID and whether this machine leads the session.
/// </summary>
public class DynamicInteractionManager
{
	public static DynamicInteractionManager Instance { get; set; }

	private readonly Dictionary<int, GameItemDefinition> _interactions = new Dictionary<int, GameItemDefinition>();

	/// <summary>
	/// True unless another machine leads the session; a game played alone is always its own master.
	/// </summary>
	public bool IsMaster { get; set; } = true;

	public bool IsMasterMachine() => IsMaster;

	public void RegisterInteraction(int uid, GameItemDefinition item)
	{
		_interactions[uid] = item;
	}

	public bool TryGetInteraction(int uid, out GameItemDefinition item) => _interactions.TryGetValue(uid, out item);

	/// <summary>
	/// Raised when actors ask to join (true) or leave (false) the interactions a graph runs.
	/// </summary>
	public static event Action<IReadOnlyCollection<Actor>, bool, Entity> OnJoinLeaveExecuteTaskRequested;

	// The result of each request by its id, and the activities that actors were sent to.
	private readonly Dictionary<int, EInteractionResult> _results = new Dictionary<int, EInteractionResult>();
	private int _lastRequestId;
	private readonly List<ActivityInstance> _activities = new List<ActivityInstance>();

	/// <summary>
	/// Asks for an interaction with the item of that uid. An item this manager knows is taken at
	/// once; any other is turned down.
	/// </summary>
	public void RequestDynamicInteractionForActivity(long itemUid, out int requestId)
	{
		requestId = ++_lastRequestId;
		_results[requestId] = _interactions.ContainsKey((int)itemUid) ? EInteractionResult.Accepted : EInteractionResult.Rejected;
	}

	/// <summary>
	/// True once the request has a result; an unknown request id is never finished.
	/// </summary>
	public bool IsInteractionFinished(int requestId, out EInteractionResult result) => _results.TryGetValue(requestId, out result);

	/// <summary>
	/// Makes the actor join (become a participant of) or leave the activity; the activity is then
	/// one of those run here.
	/// </summary>
	public void RequestActorInteraction(ActivityInstance activity, Actor actor, EActorActivityInteractionType type)
	{
		if (!_activities.Contains(activity))
			_activities.Add(activity);
		if (type == EActorActivityInteractionType.ActorJoin)
			activity.AddParticipant(actor);
		else
			activity.RemoveParticipant(actor);
	}

	/// <summary>
	/// The activities run here for the graph, by ID; with Running only those that still have an
	/// entity. Dispose the list when done with it.
	/// </summary>
	public static ActivityList GetActivitiesForGraph(Entity graphEntity, EActivityRuntimeState state = EActivityRuntimeState.None)
	{
		var list = new ActivityList();
		if (Instance == null)
			return list;
		foreach (var activity in Instance._activities)
		{
			if (activity.Graph == null || activity.Graph.Entity != graphEntity)
				continue;
			if (state == EActivityRuntimeState.Running && activity.Entity == Entity.Null)
				continue;
			list.Add(new KeyValuePair<int, ActivityInstance>(activity.ID, activity));
		}
		return list;
	}

	/// <summary>
	/// A list of activities by ID that is emptied when disposed.
	/// </summary>
	public class ActivityList : List<KeyValuePair<int, ActivityInstance>>, IDisposable
	{
		public void Dispose() => Clear();
	}
}
