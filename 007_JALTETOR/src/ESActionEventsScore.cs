/*
 * Picks, for each active and awake character, the campus event it would most like to attend and
 * stores the score, index and reason in ECActionEvents. Nothing runs until the world is loaded and
 * initialized or while the timetable is at Period.Count. About once every 12 units of accumulated
 * time the character's event list is replaced with a new snapshot. On other frames every valid
 * event in that snapshot is scored: eligibility, a free room, a bonus built from the other cached
 * events, a boost for keeping the current activity, and spectator and master plan terms for
 * academic events. ActionEvents.Save reads the result.
 */
using static JALTETOR.GameAlgorithmsBurst;
using BELLENO.Core;
using Unity.Collections;
using Unity.Entities;
using UnityEngine;

namespace JALTETOR;

public partial class ESActionEventsScore : ESActionScoreSystem, ISystemDebugPauseWithGame
{
	private ComponentDataFromEntity<ECNavPath> _cfeNavPaths;

	private ComponentDataFromEntity<ECRoom> _cfeRoomComponents;

	private BufferFromEntity<EDBRoomGoingTo> _dbfeGoingToBuffer;

	private BufferFromEntity<EDBRoomOccupant> _dbfeOccupantsBuffer;

	private CFEHasFreeTime _cfeHasFreeTime;

	/// <summary>
	/// The lookups are read-only and are created once, then reused on every update.
	/// </summary>
	protected override void OnCreate()
	{
		_cfeNavPaths = GetComponentDataFromEntity<ECNavPath>(isReadOnly: true);
		_cfeRoomComponents = GetComponentDataFromEntity<ECRoom>(isReadOnly: true);
		_dbfeGoingToBuffer = GetBufferFromEntity<EDBRoomGoingTo>(isReadOnly: true);
		_dbfeOccupantsBuffer = GetBufferFromEntity<EDBRoomOccupant>(isReadOnly: true);
		_cfeHasFreeTime = new CFEHasFreeTime(this);
	}

	protected override void UpdateInternal()
	{
		// Finishes pending jobs so the main-thread ForEach below reads current component data.
		CompleteDependency();
		if (_gameFlowStatus.HasTagsOtherThan(GameFlowStatus.GameFlowStatusTag.WorldFullyLoaded | GameFlowStatus.GameFlowStatusTag.Initialized))
		{
			return;
		}
		Timetable timetable = _timeService.Timetable;
		if (timetable.Value == Period.Count)
		{
			return;
		}
		CanUseRoomData canUseRoom = GetCanUseRoomData(ref _entityDatabase);
		ComponentDataFromEntity<ECRoom> roomComponents = _cfeRoomComponents;
		BufferFromEntity<EDBRoomGoingTo> goingToBuffer = _dbfeGoingToBuffer;
		BufferFromEntity<EDBRoomOccupant> occupantsBuffer = _dbfeOccupantsBuffer;
		CFEHasFreeTime cfeHasFreeTime = _cfeHasFreeTime;
		Entities
			.WithAll<ECActionStatus, AIIsActive>()
			.WithNone<AIIsAsleep>()
			.WithoutBurst()
			.ForEach((ref ECAction action, ref ECActionEvents actionData) =>
			{
				// Time travel stops all progress. The normal, autosave and chrono pauses still let
				// time advance while no events are cached, so the first snapshot can happen. The
				// popup pause does the opposite and advances only when events are already cached.
				float timeStep = GameTime.FRAME_TIME;
				if (_gameFlowStatus.IsPausedByTimeTravel())
				{
					timeStep = 0f;
				}
				else if (_gameFlowStatus.IsPaused())
				{
					timeStep = 0f;
					if (!actionData.CachedEvents.HasValues)
					{
						timeStep = GameTime.FRAME_TIME;
					}
				}
				else if (_gameFlowStatus.IsPausedByPopup())
				{
					if (!actionData.CachedEvents.HasValues)
					{
						timeStep = 0f;
					}
				}
				else if (_gameFlowStatus.IsPausedByAutoSave())
				{
					timeStep = 0f;
					if (!actionData.CachedEvents.HasValues)
					{
						timeStep = GameTime.FRAME_TIME;
					}
				}
				else if (_gameFlowStatus.IsPausedByChrono())
				{
					timeStep = 0f;
					if (!actionData.CachedEvents.HasValues)
					{
						timeStep = GameTime.FRAME_TIME;
					}
				}
				if (timeStep <= 0f)
				{
					return;
				}
				actionData.TimeSinceLastLook += timeStep;
				// The refresh window is the first unit of every 12, and each frame inside it
				// refreshes again. For example, 12.3 % 12 is 0.3, which is below 1, so the list is
				// refreshed; at 13.2 the remainder is 1.2, so scoring runs instead.
				if (actionData.TimeSinceLastLook % 12f < 1f)
				{
					// Current events are used first, and the looping Scheduled list only when
					// Current is empty. CachedEventID is reset to -1 so stale indices give no
					// boost and Save reports no event.
					actionData.CachedEvents = new NativeSlice<CampusEventInstance>(_campusEventData.Current, loopsOverTime: false);
					if (actionData.CachedEvents.Length == 0)
					{
						actionData.CachedEvents = new NativeSlice<CampusEventInstance>(_campusEventData.Scheduled, loopsOverTime: true);
					}
					actionData.CachedEventID = -1;
					actionData.CachingEvents = true;
					return;
				}
				// Scoring waits while CachingEvents is set, and this system sets it but does not
				// clear it.
				if (actionData.CachingEvents || !actionData.CachedEvents.HasValues)
				{
					return;
				}
				CharacterInstance t = cfeHasFreeTime[action.CharacterEntity];
				// Only a score above 0 replaces the choice. If every event scores 0 or less,
				// CachedScore ends at 0 but CachedEventID keeps its earlier value.
				actionData.CachedScore = 0f;
				for (int i = 0; i < actionData.CachedEvents.Length; i++)
				{
					CampusEventInstance campusEvent = actionData.CachedEvents[i];
					if (campusEvent.IsValid)
					{
						float eventScore = CalculateCampusEventScore(campusEvent, t, in action, in actionData, i, ref canUseRoom, in roomComponents, in goingToBuffer, in occupantsBuffer);
						if (eventScore > actionData.CachedScore)
						{
							actionData.CachedScore = eventScore;
							actionData.CachedEventID = i;
							actionData.CachedEventReason = campusEvent.Reason;
						}
					}
				}
			}).Run();
	}

	public static float CalculateCampusEventScore(CampusEventInstance campusEvent, CharacterInstance character, in ECAction action, in ECActionEvents actionData, int desiredEventID, ref CanUseRoomData canUseRoom, in ComponentDataFromEntity<ECRoom> roomComponents, in BufferFromEntity<EDBRoomGoingTo> goingToBuffer, in BufferFromEntity<EDBRoomOccupant> occupantsBuffer)
	{
		// Ineligible events, or events whose room is invalid or not free, score 0 and can never be
		// chosen.
		if (!character.CanAttendEvent(campusEvent, out var eligibilityScore))
		{
			return 0f;
		}
		if (!TPDBAStatsExtensions.IsValid(campusEvent.RoomID) || !GameAlgorithmsBurst.IsRoomFree(campusEvent.RoomID, 0, ref canUseRoom, in roomComponents, in goingToBuffer, in occupantsBuffer))
		{
			return 0f;
		}
		float attendanceBonus = 0f;
		// The attendance bonus is built up across every other cached event; the index test skips
		// the event being scored.
		for (int i = 0; i < actionData.CachedEvents.Length; i++)
		{
			if (desiredEventID != i)
			{
				CampusEventInstance other = actionData.CachedEvents[i];
				attendanceBonus = CampusEventInstance.AddScoreWhenAttendingEvent(character, campusEvent, other, attendanceBonus);
			}
		}
		float score = campusEvent.GetScore(ref character.Relationships, ref character.Memories, attendanceBonus, eligibilityScore);
		score += BoostCurrentEventScore(campusEvent, in actionData);
		// For academic events, spectating the same activity's queue can raise the score. Any
		// nonzero MasterPlanIntention adds a flat 600.
		if (campusEvent is AcademicEventInstance { Activity: var activity, Period: var period })
		{
			float spectatorScore = CalculateSpectatorEventScore(in actionData, character, activity, period);
			score = Mathf.Max(score, spectatorScore);
			if (action.MasterPlanIntention != 0)
			{
				score += 600f;
			}
		}
		return score;
	}

	/// <summary>
	/// This is nonzero only when the activity has students, the character is neither one of them
	/// nor a TA applicant, and the cache holds a queue event for that same activity. That queue
	/// event must also be spectateable in the given period and attendable by the character.
	/// </summary>
	private static float CalculateSpectatorEventScore(in ECActionEvents actionData, CharacterInstance character, AcademicActivityInstance activity, int period)
	{
		if (HasStudents(activity) && !HasStudent(character, activity) && !character.HasAppliedAsTA(activity.ID) && actionData.CachedEvents.TryFirst((CampusEventInstance e) => e is GraphQueueEducationalActivityInstance queueEvent && queueEvent.Activity == activity, out CampusEventInstance result) && result is GraphQueueEducationalActivityInstance spectatedQueueEvent && spectatedQueueEvent.IsSpectateable(period) && character.CanAttendEvent(result))
		{
			return result.GetScore(ref character.Relationships, ref character.Memories);
		}
		return 0f;
	}

	/// <summary>
	/// Rewards staying with the activity already chosen and applies only when both events share an
	/// activity. For example, scores of 10 now and 4 cached give (10 - 4) * 2 = 12; a lower current
	/// score gives a negative value.
	/// </summary>
	private static float BoostCurrentEventScore(CampusEventInstance campusEvent, in ECActionEvents result)
	{
		if (result.CachedEventID == -1)
		{
			return 0f;
		}
		if (!(campusEvent is AcademicEventInstance academicEvent) || !result.CachedEvents[result.CachedEventID].TryGetAsAcademicEvent(out var cachedAcademicEvent) || academicEvent.Activity != cachedAcademicEvent.Activity)
		{
			return 0f;
		}
		return (campusEvent.Score - result.CachedEvents[result.CachedEventID].Score) * 2f;
	}
}
