/*
 * Keeps a second IAttributeMap grid, for room prestige, with the same width, height, root offset
 * and value array layout as the item attribute map. It has handlers for build events in which
 * rooms are rebuilt, removed or change prestige, floor areas are moved or gain and lose child
 * areas, and builds are completed or cancelled. FindAllRooms passes back the campus state's room
 * list.
 */
using JALTETOR.BuildEvents;
using Build = JALTETOR.BuildEvents.Build;
using BELLENO.Core;
using BELLENO.Core.Grid;
using BELLENO.Core.Utils;
using UnityEngine;

namespace JALTETOR;

public class RoomPrestigeMap : MustCallDestroy, IAttributeMap
{
    private GameEvents _gameEvents;
    private CampusState _campusState;
    private int _width;
    private int _height;
    private GridCoord _rootOffset;
    private float[] _values;

    /// <summary>
    /// Returns the field itself, so callers share the array this map holds.
    /// </summary>
    public float[] Values => _values;
    public int Width => _width;
    public int Height => _height;
    public GridCoord RootOffset => _rootOffset;
    
    public override void Destroy()
    {
    }

    private void OnRebuildVisual(Build.Room.RebuildVisual e)
    {
    }
    
    private void OnRoomRemoved(Build.Room.Removed e)
        {
        }
    
    private void OnBlueprintDragAreaChanged(Build.BlueprintDragAreaChanged e)
        {
        }

    private void OnChildAreaAdded(Build.FloorArea.ChildAreaAdded e)
    {
    }
    
    private void OnChildAreaRemoved(Build.FloorArea.ChildAreaRemoved e)
    {
    }
   
    private void OnFloorAreaMoved(Build.FloorArea.Moved e)
    {
    }
    
    private void OnFloorAreaBeingMoved(Build.FloorArea.BeingMoved e)
    {
    }
    
    /// <summary>
    /// Shared by the move handlers, taking the floor area before and after a move.
    /// </summary>
    private void OnFloorAreaMovedGeneral(FloorAreaInstance floorAreaOld, FloorAreaInstance floorAreaNew)
    {
    }
    
    private void OnMoveCancelled(Build.FloorArea.MoveCancelled e)
    {
    }
    
    private void OnCompleteBuild(Build.CompleteBuild e)
    {
    }

    private void OnCancelBuild(Build.CancelBuild e)
    {
    }
    
    private void OnPrestigeChanged(Build.Room.PrestigeChanged e)
    {
    }

    private void SplatFloorArea(FloorAreaInstance floorArea)
    {
    }
    
    private void RemoveFloorArea(FloorAreaInstance floorArea)
    {
    }
    
    /// <summary>
    /// Returns 0 for every prestige level.
    /// </summary>
    private float GetPrestigeTextureValue(int level)
    {
        return 0;
    }

    public void RefreshFromCampusState()
    {
    }

    public void InitRooms()
    {
    }

    public System.Collections.Generic.List<RoomInstance> FindAllRooms() => _campusState.Rooms;
}
