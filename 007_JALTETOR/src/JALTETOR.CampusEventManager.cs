/*
 * A single game-wide system that keeps scheduled events in Events, a private _activeEvents list,
 * the definition Database, and EventHistory mapping definitions to a float. Its methods create and
 * configure event instances, add, remove and restore them, check room validity, and answer
 * per-room and per-character queries. Through its interfaces it receives per-frame updates and
 * pauses with the game.
 */
using System.Collections.Generic;
using JALTETOR.BuildEvents.Build.Room;
using JALTETOR.Save;
using BELLENO.Core;
using BELLENO.Core.GOOSE;
using BELLENO.Core.Localisation;
using BELLENO.Core.Logging;

namespace JALTETOR {
public class CampusEventManager : StaticGameSystem<CampusEventManager>, IGameSystemUpdate, IGameSystem, ISystemPauseWithGame {
  /// <summary>
  /// readonly fixes only the list reference; callers can still add and remove entries in the list
  /// itself.
  /// </summary>
  public readonly List<CampusEventInstance> Events;

  private readonly List<CampusEventInstance> _activeEvents;

  public readonly CampusEventDefinitionDatabase Database;

  public Dictionary<CampusEventDefinition, float> EventHistory { get; }

  public override void Destroy() { }

  public void OnUpdate() { }

  private void OnRoomDestroyed(Destroyed e) { }

  private void OnYearStart(int year) { }

  public CampusEventDefinition FindEvent(int id) => null;

  /// <summary>
  /// Results go into the caller's list passed by ref. includeHidden defaults to false.
  /// </summary>
  public void GetAvailableEvents(ref List<CampusEventDefinition> available, bool includeHidden = false) { }

  public CampusEventInstance Create(CampusEventDefinition definition, int year, int period, int duration, string nameOverride, RoomInstance location, CampusEventSettings settings) => null;

  public void Configure(CampusEventInstance instance, CampusEventDefinition definition, int year, int period, int duration, string nameOverride, RoomInstance location, CampusEventSettings settings) { }

  public void Add(CampusEventInstance instance) { }

  /// <summary>
  /// cancelled defaults to true, so a call that passes only the instance takes the cancelled path.
  /// </summary>
  public void Remove(CampusEventInstance instance, bool cancelled = true) { }

  public bool IsValidRoom(RoomInstance room, bool checkForEventVisibility = false, bool validateClosedRooms = false) => default;

  public void Restore(CampusEventInstance instance) { }

  public void RemoveEvents(CampusEventInstance[] events) { }

  public void AddEvents(RoomInstance location, CampusEventInstance[] events) { }

  public void PostRestoreFromSave() { }

  public CampusEventInstance GetActiveEvent(RoomInstance room) => null;

  /// <summary>
  /// Besides the returned event, isEventActive tells the caller whether that event is currently
  /// running.
  /// </summary>
  public CampusEventInstance GetSoonestEventScheduledInRoom(RoomInstance room, out bool isEventActive) {
    isEventActive = default;
    return null;
  }

  public bool IsParticipantInAnyActiveEvent(CharacterInstance character) => default;

  public void SaveEventHistory(List<CampusEventHistorySaveData> saveData) { }

  /// <summary>
  /// The definition database is passed in rather than read from the Database field, so the caller
  /// chooses which database resolves the saved entries.
  /// </summary>
  public void RestoreEventHistory(List<CampusEventHistorySaveData> history, IDefinitionAssetDatabase<CampusEventDefinition> database) { }
}
}
