/*
 * A ScriptableObject asset that describes one kind of campus event. It holds display data,
 * scheduling limits counted in periods, cost figures, free-time scoring values, the room types it
 * may use, its prerequisite lists, and attached logic and setting objects. It is paired with a
 * lighter CampusEventLiteDefinition through _liteDefinition. Through its interfaces it also takes
 * part in preloading, Unity serialization callbacks, data validation and sorting.
 */
using System;
using System.Collections.Generic;
using JALTETOR.Save;
using BELLENO.Core;
using BELLENO.Core.Addressables;
using BELLENO.Core.Analytics;
using BELLENO.Core.GOOSE;
using BELLENO.Core.Localisation;
using BELLENO.Core.Logging;
using BELLENO.Core.Serialisation;
using BELLENO.Core.Utils;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.Serialization;

namespace JALTETOR {
public class CampusEventDefinition : ScriptableObjectWithID, IPreloadedObject, ISerializationCallbackReceiver, IHasLiteDefinition, IValidateData, ISortableItem {
  [SerializeField] private CampusEventLiteDefinition _liteDefinition;

  [SerializeField] private bool _hidden;

  public LocalisedString Name { get => default; }

  public LocalisedString Description;

  public Sprite Thumbnail;

  public AssetReferenceAtlasedSprite Icon { get => default; }

  public AssetReferenceAtlasedSprite ThumbnailReference;

  public string TannoyStart;

  public string StartEventName;

  public CampusEventType EventType;

  public CampusEventTypeDefinition EventTypeDefinition;

  /// <summary>
  /// FormerlySerializedAs lets assets saved under the old field name RequiredArrivalHours load
  /// their value into RequiredArrivalPeriods. Removing the attribute would drop that stored data
  /// from existing assets.
  /// </summary>
  [FormerlySerializedAs("RequiredArrivalHours")] public int RequiredArrivalPeriods;

  public int DaysToArriveBeforeEvent;

  public int MinDurationInPeriods;

  public int MaxDurationInPeriods;

  public int DefaultDurationInPeriods;

  public int CostPerPeriod;

  public int CostBase { get => default; }

  public int CooldownInPeriods;

  public bool HasLocationExclusivity;

  public bool RequirePunctualArrival;

  public bool EndOnPropParentDestroy;

  public bool CanScheduleInUnownPlot;

  public float WindDownDurationInSeconds;

  public float BaseFreeTimeScore;

  public float SpectatorFreeTimeScore;

  public CurveEvaluator DistanceScoreCurve;

  public bool AllowSameParentAndChildEventTypes { get => default; }

  public bool AddToEventMenuAvailableEvents;

  public RoomType[] ValidLocations;

  /// <summary>
  /// SerializeReference lets Unity store instances of different concrete IPrerequisite
  /// implementations in this array along with their types. A plain SerializeField cannot serialize
  /// an interface-typed array.
  /// </summary>
  [SerializeReference] public IPrerequisite[] VisiblePrerequisites;

  /// <summary>
  /// These prerequisites are kept apart from VisiblePrerequisites, so an event can be listed
  /// without yet being startable.
  /// </summary>
  [SerializeReference] public IPrerequisite[] StartPrerequisites;

  public GroupDefinition Group;

  /// <summary>
  /// Stored by reference so each entry keeps its concrete subclass of CampusEventLogicDefinition.
  /// GetLogic and GetAllLogic filter these entries by that subclass type.
  /// </summary>
  [SerializeReference] public CampusEventLogicDefinition[] Logic;

  /// <summary>
  /// Polymorphic settings entries, serialized with their concrete CampusEventSetting subclass so
  /// the generic GetSetting lookup can select by type.
  /// </summary>
  [SerializeReference] public CampusEventSetting[] Settings;

  public int SortOrder;

  /// <summary>
  /// What the event is paid with, how it may repeat, and the periods it can be scheduled at.
  /// </summary>
  public ECampusEventCurrency Currency;

  public ECampusEventRepeatOption RepeatOption;

  public int[] SupportedEventTimes;

  private bool _isPreloading;

  private bool _isPreloaded;

  private IFilterableItem _filterableItemImplementation;

  public bool IsVisible() => default;

  public bool PrerequisitesMet() => default;

  public bool IsValidLocation(RoomInstance room) => default;

  public int CalculateCost(int duration) => default;

  public void Preload(Action onLoaded) { }

  public void Unload() { }

  private bool IsDataLoaded() => default;

  private void FinishPreloading(Action onLoaded) { }

  public bool IsPreloading() => default;

  public bool IsLoaded() => default;

  /// <summary>
  /// Try-style generic lookup: the bool reports success and the match comes back through result.
  /// The constraint limits T to CampusEventSetting subclasses.
  /// </summary>
  public bool GetSetting<T>(out T result) where T : CampusEventSetting {
    result = default;
    return default;
  }

  public bool GetLogic<T>(out T result) where T : CampusEventLogicDefinition {
    result = default;
    return default;
  }

  /// <summary>
  /// Unlike GetLogic, this hands back a list, so several logic entries of the same type can be
  /// returned together.
  /// </summary>
  public bool GetAllLogic<T>(out List<T> result) where T: CampusEventLogicDefinition {
    result = default;
    return default;
  }

  /// <summary>
  /// Unity calls OnBeforeSerialize before it writes the asset's serialized fields and
  /// OnAfterDeserialize after it reads them back.
  /// </summary>
  public void OnBeforeSerialize() { }

  public void OnAfterDeserialize() { }

  public CampusEventLiteDefinition GetLiteDefinition() => null;

  public string ValidationText { get; set; }

  public LogLevel ValidationLevel { get; set; }

  public void ValidateDataInternal(bool withRuntimeLog, UnityEngine.Object asset) { }

  public bool IsAChallengeEvent() => default;

  public Challenge_Event GetChallengeDefinition() => null;

  /// <summary>
  /// This is an explicit interface implementation, so the member is reachable only through an
  /// ISortableItem reference and not through a CampusEventDefinition reference.
  /// </summary>
  string ISortableItem.FilterTypeName => null;
}
}
