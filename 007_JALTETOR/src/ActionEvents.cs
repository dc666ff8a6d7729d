/*
 * Sets up, saves and restores a character's campus event action. Create adds empty status and
 * event components to a new action entity. Save reads the best cached event from ECActionEvents
 * into a flat struct that uses -1 for a missing room, event, graph or activity. Load builds a
 * fresh action entity from that struct, takes the curves from the world's ActionEvents instance,
 * and registers the entity as the character's pending action.
 */
using Unity.Entities;
using UnityEngine;

namespace JALTETOR;

public class ActionEvents : ActionBase
{
	/// <summary>
	/// Flat record of the cached best event; every ID field is -1 when no event was chosen.
	/// </summary>
	public struct SaveData
	{
		public float Score;

		public int RoomID;

		public int EventID;

		public int GraphID;

		public int ActivityID;
	}

	[SerializeField]
	private SimpleCurveEvaluator _roomPrestigeCurve;

	[SerializeField]
	private SimpleCurveEvaluator _spectatorRoomDistanceCurve;

	protected override ActionType Type => ActionType.Event;

	public override void Create(Entity actionEntity, Entity characterEntity)
	{
		base.Create(actionEntity, characterEntity);
		ECActionStatus value = default(ECActionStatus);
		ECActionEvents value2 = default(ECActionEvents);
		_entityAccess.AddComponentData(actionEntity, value);
		_entityAccess.AddComponentData<ECActionEvents>(actionEntity, value2);
	}

	public static SaveData Save(Entity actionEntity)
	{
		ECActionEvents value = World.DefaultGameObjectInjectionWorld.EntityManager.GetComponentData<ECActionEvents>(actionEntity);
		SaveData result = default(SaveData);
		result.Score = value.CachedScore;
		// The -1 check must come first, because CachedEvents cannot be indexed with -1.
		result.RoomID = ((value.CachedEventID == -1) ? (-1) : value.CachedEvents[value.CachedEventID].RoomID);
		result.EventID = value.CachedEventID;
		result.GraphID = -1;
		result.ActivityID = -1;
		// Only academic events carry a graph and an activity; an academic event with no activity
		// still saves ActivityID as -1.
		if (value.CachedEventID != -1 && value.CachedEvents[value.CachedEventID].TryGetAsAcademicEvent(out var academicEventInstance))
		{
			result.GraphID = academicEventInstance.Graph;
			result.ActivityID = academicEventInstance.Activity?.ID ?? -1;
		}
		return result;
	}

	public static void Load(Entity character, in SaveData saveData, CharacterActionLoadContext context, out Entity actionEntity)
	{
		EntityManager entityManager = World.DefaultGameObjectInjectionWorld.EntityManager;
		actionEntity = entityManager.CreateEntity();
		DBEActionEvents dBEActionEvents = default(DBEActionEvents);
		dBEActionEvents.CharacterEntity = character;
		dBEActionEvents.RoomPrestige_Curve = _World.Instance.GetActionEvents()._roomPrestigeCurve;
		dBEActionEvents.SpectatorRoomDistance_Curve = _World.Instance.GetActionEvents()._spectatorRoomDistanceCurve;
		// Only CachedScore is restored, so CachedEvents and CachedEventID start empty until the
		// score system takes its next snapshot.
		ECActionEvents value = new ECActionEvents
		{
			RoomPrestigeCurve = _World.Instance.GetActionEvents()._roomPrestigeCurve,
			SpectatorRoomDistanceCurve = _World.Instance.GetActionEvents()._spectatorRoomDistanceCurve,
			CachedScore = saveData.Score
		};
		ECActionStatus value2 = default(ECActionStatus);
		entityManager.AddComponentData(actionEntity, value2);
		entityManager.AddComponentData(actionEntity, value);
		// This sets the component rather than adding it, so the character entity must already have
		// DBEActionEvents.
		entityManager.SetComponentData(character, dBEActionEvents);
		GameActions.SetPendingActionEntity(actionEntity, character);
	}
}
