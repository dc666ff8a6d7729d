/*
 * A static game system that holds CanUseRoomData and a set of rooms marked dirty, with handlers
 * for plot state, class, campus event, staff job, floor area, permission, accommodation and room
 * open or close events. SetRoomDirty and OnStaffEnteredRoomForWork are its public entry points,
 * and OnUpdate runs through IGameSystemUpdate. IsReady can only be set from inside the class.
 * CampusState and CharacterManager are readonly, so they can only be assigned in a constructor or
 * an initializer.
 */
using System.Collections.Generic;
using JALTETOR.BuildEvents.Build.FloorArea;
using JALTETOR.BuildEvents.Build.Plot;
using JALTETOR.BuildEvents.Build.Room;
using JALTETOR.CampusEvents;
using JALTETOR.CampusEvents.Event;
using JALTETOR.StaffJobEvents;
using BELLENO.Core;
using UnityEngine;

namespace JALTETOR;

public class WhoCanUseRoom : StaticGameSystem<WhoCanUseRoom>, IGameSystemUpdate, IGameSystem
{
	public CanUseRoomData CanUseRoom;

	/// <summary>
	/// A HashSet, so marking the same room dirty more than once still leaves a single entry.
	/// </summary>
	private HashSet<RoomInstance> _dirtyRooms;

	private readonly CampusState _campusState;

	private readonly CharacterManager _characterManager;

	public bool IsReady { get; private set; }

	public override void Destroy()
	{
	}

	private void OnPlotStateChanged(StateChange e)
	{
	}

	private void SetRoomAndChildrenDirty(RoomInstance room)
	{
	}

	private void OnClassStart(ClassStart e)
	{
	}

	private void OnClassEnd(ClassEnd e)
	{
	}

	private void OnEventStart(Start e)
	{
	}

	private void OnEventEnd(End e)
	{
	}

	private static bool IsRoomJob(RoomInstance room, StaffJobInstance job)
	{
		return default(bool);
	}

	private void OnJobStarted(JobStarted e)
	{
	}

	private void OnJobEnded(JobEnded e)
	{
	}

	public void OnStaffEnteredRoomForWork(RoomInstance room, StaffJobInstance job)
	{
	}

	private void OnFloorAreaAdded(JALTETOR.BuildEvents.Build.FloorArea.Added e)
	{
	}

	private void OnFloorAreaRemoved(JALTETOR.BuildEvents.Build.FloorArea.Removed e)
	{
	}

	private void OnPermissionsChanged(PermissionsChanged e)
	{
	}

	private void OnAccommodationChanged(AccommodationChanged e)
	{
	}

	private void OnRoomOpen(Open e)
	{
	}

	private void OnRoomClose(Close e)
	{
	}

	public void SetRoomDirty(RoomInstance room)
	{
	}

	public void OnUpdate()
	{
	}
}
