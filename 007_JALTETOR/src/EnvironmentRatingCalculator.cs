/*
 * Keeps a running campus-wide environment rating by queuing rooms whose rating may have changed
 * and recalculating them lazily in a coroutine that advances one step per OnLateUpdate.
 * RecalculateRoom and its bulk variants only enqueue rooms. Each step moves the queue into a
 * per-step list and recomputes each room from the item attribute map, weighting each floor area by
 * its tile count. It then patches Sum by the difference from the rating stored on the room's
 * RoomData, which therefore always holds that room's last contribution. A room removal instead
 * sets a flag that makes the next step rebuild Sum from every remaining room.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using JALTETOR.BuildEvents;
using BELLENO.Core;
using BELLENO.Core.Utils;
using UnityEngine;

namespace JALTETOR;

public class EnvironmentRatingCalculator : MustCallDestroy
{
    /// <summary>
    /// Advanced exactly one loop iteration per OnLateUpdate call.
    /// </summary>
    private readonly IEnumerator _coroutine;
    private readonly GameEvents _gameEvents;
    private readonly CampusState _campusState;
    private readonly EnvironmentAttributeMap.Attribute _attribute;
    private readonly ItemAttributeMap _attributeMap;
    
    /// <summary>
    /// Rooms queued since the last step; RecalculateRoom's Contains check keeps each room in it at
    /// most once.
    /// </summary>
    private readonly List<RoomInstance> _dirtyRooms;
    /// <summary>
    /// Per-step copy of the queue, which lets _dirtyRooms be cleared at once before processing.
    /// </summary>
    private readonly List<RoomInstance> _dirtyRoomsToProcessInCurrentUpdate;
    /// <summary>
    /// Copy of the campus room list used for the full re-sum.
    /// </summary>
    private readonly List<RoomInstance> _campusRoomsSnapshot;
    /// <summary>
    /// Set by OnRoomRemoved and reset by the next step that consumes it.
    /// </summary>
    private bool _roomHasBeenRemoved;
    
    public int Sum { get; private set; }
    public int Rating { get; private set; }

    public override void Destroy()
    {
    }

    public void RecalculateRoom(RoomInstance roomInstance)
    {
        // Null rooms and rooms without data are ignored, since the rating lives on RoomData.
        if (roomInstance == null || roomInstance.RoomData == null)
        {
            return;
        }

        // Queuing the same room twice before a step still processes it once.
        if (!_dirtyRooms.Contains(roomInstance))
        {
            _dirtyRooms.Add(roomInstance);
        }
    }

    public void RecalculateAllRooms()
    {
        foreach (RoomInstance campusRoom in _campusState.Rooms)
        {
            RecalculateRoom(campusRoom);
        }
    }

    /// <summary>
    /// Queues each of the given rooms for recalculation.
    /// </summary>
    public void RecalculateAllCalculatorsForAllRooms(IEnumerable<RoomInstance> roomInstances)
    {
        foreach (RoomInstance roomInstance in roomInstances)
        {
            RecalculateRoom(roomInstance);
        }
    }

    /// <summary>
    /// The summed rating of all campus rooms.
    /// </summary>
    public int GetRatingForAllRooms() => Sum;

    public void OnLateUpdate()
    {
        _coroutine.MoveNext();
    }

    private void OnRoomBuilt(BuildEvents.Build.Room.Built e)
    {
        RecalculateRoom(e.Room);
    }

    /// <summary>
    /// The removed room's rating is not subtracted here; the next step re-sums Sum from the rooms
    /// that remain.
    /// </summary>
    private void OnRoomRemoved(BuildEvents.Build.Room.Removed e)
    {
        _roomHasBeenRemoved = true;
    }

    private IEnumerator EnvironmentRatingCalculatorCalculate()
    {
        while (true)
        {
            _dirtyRoomsToProcessInCurrentUpdate.Clear();
            if (_dirtyRooms.Count > 0)
            {
                _dirtyRoomsToProcessInCurrentUpdate.AddRange(_dirtyRooms);
                _dirtyRooms.Clear();
            }

            foreach (RoomInstance roomInstance in _dirtyRoomsToProcessInCurrentUpdate)
            {
                // RoomData may have gone null after the room was queued.
                if (roomInstance.RoomData == null)
                {
                    continue;
                }

                int roomAttribute = 0;
                foreach (FloorAreaInstance floorArea in roomInstance.LinkedFloorPlanInstances)
                {
                    float averageValue = _attributeMap.CalculateClampedAverageValue(floorArea, -1f, 1f);
                    // The int cast truncates toward zero: an average of 0.5 over 7 tiles adds 3,
                    // and -0.5 over 7 tiles adds -3.
                    roomAttribute += (int)(averageValue * floorArea.TileCount);
                }

                // Only the change is applied: with a stored rating of 4 and a new value of 10, Sum
                // rises by 6.
                Sum += roomAttribute - roomInstance.RoomData.Rating;
                roomInstance.RoomData.Rating = roomAttribute;
            }

            // Runs after the incremental pass, so ratings computed in this step are part of the
            // new total.
            if (_roomHasBeenRemoved)
            {
                _roomHasBeenRemoved = false;
                Sum = 0;
                _campusRoomsSnapshot.Clear();
                _campusRoomsSnapshot.AddRange(_campusState.Rooms);
                foreach (RoomInstance campusRoom in _campusRoomsSnapshot)
                {
                    if (campusRoom.RoomData == null)
                    {
                        continue;
                    }

                    // Uses stored ratings only; rooms are not recomputed here.
                    Sum += campusRoom.RoomData.Rating;
                }
            }

            // Ends the step; the next OnLateUpdate resumes at the top of the loop.
            yield return null;
        }
    }
}
