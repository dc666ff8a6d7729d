/*
 * Shows a room's residents tab. Open takes the facility's current room, and Update checks its
 * resident count every frame, rewriting the tab text only when the count changes. Close clears the
 * room so that later updates count zero residents.
 */
using BELLENO.Core.Entities;
using UnityEngine;
using UnityEngine.UI;

namespace JALTETOR
{
  public class InspectorPageRoomResidents : InspectorPage
  {
    // ------------------------------------------------- Public Functions -------------------------------------------------
    public override void Open(ManagedEntity managedEntity)
    {
        base.Open(managedEntity);

        _room = _context.FacilityManager.CurrentRoom;
        _numResidents = _room.CurrentResidents;
        _SetTabText(1, "Residents");
    }

    public override void Close()
    {
      _room = null;

      base.Close();
    }

    protected override void Update()
    {
      // update resident count
      int currentResidents;
      
      // A closed page has no room and reads as 0 residents, so closing after a nonzero count
      // triggers one more tab text update.
      currentResidents = _room != null ? _room.CurrentResidents : 0;
      if(_numResidents != currentResidents)
      {
        _numResidents = currentResidents;
        _SetTabText(1, "Residents");
      }

      base.Update();
    }

    // ------------------------------------------------- Private Properties -------------------------------------------------
    private RoomInstance                  _room;
    private int                           _numResidents;
  }
}
