/*
 * Specialises the schedule inspector for the facility's current room: the location is always the
 * current room, scheduling is always allowed, and every campus event passes the validity check.
 * Open fetches the campus event manager singleton, and Close releases it. After each base refresh,
 * the first tab's text is set to a schedule label followed by a localised string.
 */
using BELLENO.Core.Entities;
using BELLENO.Core.Localisation;
using static BELLENO.Core.Platform;
using Unity.Entities;
using UnityEngine;

namespace JALTETOR
{
  public class InspectorPageRoomSchedule : InspectorPageSchedule
  {
    // ------------------------------------------------- Public Functions -------------------------------------------------
    public override void Open(ManagedEntity managedEntity)
    {
      base.Open(managedEntity);
      
      _campusEventManager = _dataManager.GetSingleton<CampusEventManager>();
    }

    public override void Close()
    {
      _campusEventManager = null;
      _room               = null;

      base.Close();
    }

    protected override void Refresh(bool updateScrollPositon)
    {
      base.Refresh(updateScrollPositon);
      
      _SetTabText(0, "Schedule\n"+_locRooms.GetLocalisedString());
    }

    // -------------------------------------------------- Protected Functions -------------------------------------------------
    protected override RoomInstance GetLocation()
    {
      return _context.FacilityManager.CurrentRoom;
    }

    protected override bool CanScheduleEvents()
    {
      return true;
    }

    protected override bool IsCampusEventValid(CampusEventInstance campusEvent)
    {
      
      return true;
    }

    protected override void OnCampusEventSetupClosed(CampusEventInstance campusEvent)
    {
      // When an event's setup closes, the inspector is opened on that event's entity, passing this
      // page's Open.
      _OpenInspector(campusEvent.Entity, Open);
    }

    // ------------------------------------------------- Private Properties -------------------------------------------------
    private RoomInstance                  _room;
    private CampusEventManager            _campusEventManager;
  }
}
