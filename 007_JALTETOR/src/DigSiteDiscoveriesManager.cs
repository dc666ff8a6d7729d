/*
 * Keeps one discoveries manager per dig-site room, keyed by the room's roomGridCenterPosition, and
 * routes save, restore, floor-depth and teardown requests to them. On restore, missing room
 * managers are created and initialized, and rooms that fail initialization are skipped. Room
 * managers are destroyed one at a time through DestroyItems or the room-destroyed handler, or all
 * at once in Destroy. The file also defines the serializable per-item settings used for
 * discoverable items.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using JALTETOR.BuildEvents;
using JALTETOR.BuildEvents.Build;
using JALTETOR.CampusEvents;
using JALTETOR.DigSites;
using JALTETOR.Save;
using BELLENO.Core;
using BELLENO.Core.Utils;
using UnityEngine;
using Object = UnityEngine.Object;

namespace JALTETOR;

public class DigSiteDiscoveriesManager : MustCallDestroy, IGameSystemUpdate
{
    private DigSiteDiscoveriesManagerConfig _config;

    public DigSiteDiscoveriesManagerConfig Config => _config;

    /// <summary>
    /// Stays at -1 until SetLastDigSiteProcess is first called.
    /// </summary>
    public float LastDigSiteProcessTime { get; private set; } = -1.0f;
    private RoomInstance LastDigSiteProcessRoom { get; set; }

    /// <summary>
    /// Keyed by roomGridCenterPosition, so rooms with the same value share one entry; the initial
    /// capacity is 8.
    /// </summary>
    private Dictionary<int, DigSiteDiscoveriesRoomManager> _roomDiscoveriesManagers = new(8);

    /// <summary>
    /// Destroys and drops every room manager before unsubscribing from events.
    /// </summary>
    public override void Destroy()
    {
        DestroyItems();

        RemoveListeners();
    }

    /// <summary>
    /// Nothing is written unless the level save already holds a dig-site discovery event. Each room
    /// manager fills a fresh entry returned by reference from roomManagers.Add().
    /// </summary>
    public void Save(ref LevelSaveData saveData)
    {
        if (saveData.TryGetEvent(out DigSiteDiscoverySaveData digSiteDiscoveryEvent))
        {
            foreach (var pair in _roomDiscoveriesManagers)
            {
                pair.Value.Save(ref digSiteDiscoveryEvent.roomManagers.Add());
            }
        }
    }

    public void RestoreFromSave(in LevelSaveData saveData, ManagedEntityDictionary managedEntities,
        DefinitionsDatabase definitionsDatabase, PermissiveMode permissiveMode)
    {
        if (saveData.TryGetEvent(out DigSiteDiscoverySaveData digSiteDiscoveryEvent))
        {
            // Computed once and shared by every restored room.
            int flooredFloorDistance = saveData.FlooredFloorDistance();

            foreach (DigSiteDiscoverySaveData.RoomManager digSiteRoom in digSiteDiscoveryEvent.roomManagers)
            {
                // An existing manager for the room is reused, so restored data is applied to it
                // rather than replacing it.
                if (!GetOrCreateRoomManager(managedEntities.TryGetValue(digSiteRoom.roomId, out RoomInstance savedRoom) ? savedRoom : null,
                        out DigSiteDiscoveriesRoomManager discoveriesRoomMgr))
                {
                    continue;
                }
                
                discoveriesRoomMgr.Restore(digSiteRoom, flooredFloorDistance, managedEntities, definitionsDatabase,
                    permissiveMode);
            }
        }
    }

    /// <summary>
    /// Does nothing if the room has no manager.
    /// </summary>
    public void DestroyItems(RoomInstance digSiteRoom)
    {
        DestroyRoomManager(digSiteRoom);
    }

    // for dig down, destroy all items from rooms above that depth
    public void OnFloorDepthChange(RoomInstance digSiteRoom)
    {
        if (GetRoomManager(digSiteRoom, out DigSiteDiscoveriesRoomManager discoveriesRoomMgr))
        {
            discoveriesRoomMgr.OnFloorDepthChange();
        }
    }

    // set this every frame to avoid calling extra stuff when not necessary on DigSite
    public void SetLastDigSiteProcess(RoomInstance digSiteRoom, float time)
    {
        LastDigSiteProcessTime = time;
        LastDigSiteProcessRoom = digSiteRoom;
    }

    public void OnUpdate()
    {
    }
    
    private void DestroyItems()
    {
        foreach (var pair in _roomDiscoveriesManagers)
        {
            pair.Value.Destroy();
        }

        _roomDiscoveriesManagers.Clear();
    }

    private void AddListeners()
    {
        EventManager.AddListener<AcademicYearStart>(OnAcademicYearStart);
        EventManager.AddListener<BuildEvents.Build.Room.Destroyed>(OnRoomDestroyed);
    }

    private void RemoveListeners()
    {
        EventManager.RemoveListener<AcademicYearStart>(OnAcademicYearStart);
        EventManager.RemoveListener<BuildEvents.Build.Room.Destroyed>(OnRoomDestroyed);

        foreach (var pair in _roomDiscoveriesManagers)
        {
            pair.Value.RemoveListeners();
        }
    }
    
    /// <summary>
    /// Returns an existing manager if there is one. Otherwise it builds one and initializes it with
    /// Config, storing it under the room's grid-center key only if that succeeds. On failure it
    /// logs, sets the output to null and returns false.
    /// </summary>
    private bool GetOrCreateRoomManager(RoomInstance digSiteRoom, out DigSiteDiscoveriesRoomManager outRoomMgr)
    {
        if (!GetRoomManager(digSiteRoom, out outRoomMgr))
        {
            outRoomMgr = new DigSiteDiscoveriesRoomManager(digSiteRoom);
            
            if (outRoomMgr.Initialize(Config))
            {
                _roomDiscoveriesManagers.Add(digSiteRoom.roomGridCenterPosition, outRoomMgr);
            }
            else
            {
                Debug.LogError($"Failed to Initialize RoomManager for {digSiteRoom.Definition.name}");
                outRoomMgr = null;

                return false;
            }
        }

        return outRoomMgr != null;
    }

    /// <summary>
    /// Returns null when the manager could not be created.
    /// </summary>
    private DigSiteDiscoveriesRoomManager GetOrCreateRoomManager(RoomInstance digSiteRoom)
    {
        GetOrCreateRoomManager(digSiteRoom, out DigSiteDiscoveriesRoomManager discoveriesRoomMgr);
        return discoveriesRoomMgr;
    }

    public bool GetRoomManager(RoomInstance digSiteRoom, out DigSiteDiscoveriesRoomManager outRoomMgr)
    {
        return _roomDiscoveriesManagers.TryGetValue(digSiteRoom.roomGridCenterPosition, out outRoomMgr);
    }

    /// <summary>
    /// The manager is destroyed before its entry is removed from the map.
    /// </summary>
    private void DestroyRoomManager(RoomInstance digSiteRoom)
    {
        if (GetRoomManager(digSiteRoom, out DigSiteDiscoveriesRoomManager discoveriesRoomMgr))
        {
            discoveriesRoomMgr.Destroy();
            _roomDiscoveriesManagers.Remove(digSiteRoom.roomGridCenterPosition);
        }
    }

    private void OnAcademicYearStart(AcademicYearStart e)
    {
        
    }

    /// <summary>
    /// Tears down the destroyed room's manager, if it has one.
    /// </summary>
    private void OnRoomDestroyed(BuildEvents.Build.Room.Destroyed e)
    {
        DestroyItems(e.Room);
    }

    public void DebugGUI()
    {
    }

    public void DebugRender()
    {
    }
}

/// <summary>
/// Designer settings for one item type that can be discovered at a dig site.
/// </summary>
[Serializable]
public class DigSiteDiscoverableConfig
{
    public GameItemDefinition Definition;

    public bool Enabled;

    // try not to create duplicate discoveries in the room
    public bool PreferNoDuplicates;
    
    // value between 0-1
    public float Weight;

    /// <summary>
    /// The minimum tile dimension of floor area needed for this item.
    /// </summary>
    public int FloorAreaMinTileDimension;

    public bool AutoGenFootprintTileDimension;
    public int FootprintTileDimension;

    // max slope allowed at a tile position
    public float MaxAbsRotationAngle;

    /// <summary>
    /// For example, autogen with a dimension of 3 needs surrounding tiles, while a dimension of 1,
    /// or autogen turned off, does not.
    /// </summary>
    public bool RequiresSurroundTiles => AutoGenFootprintTileDimension && FootprintTileDimension > 1;
}
