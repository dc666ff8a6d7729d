/*
 * Schedules characters to arrive through arrival methods bound to game item entities, and
 * completes those arrivals as play time advances. Live methods sit in _methods and queued arrivals
 * in _pending. OnUpdate first settles due or invalid pending entries, then updates every method,
 * then destroys the methods flagged for destruction. Build and student event handlers are
 * subscribed through the reference-counted SetEnabled; they replace, remove or destroy methods as
 * items change and drop pending entries for destroyed students. Scheduling either targets a method
 * directly by item id or definition, or picks a definition and asks FindAvailable for a free
 * method, while Save and Load convert both lists to save data with strictness set by the
 * permissive mode.
 */
using System;
using System.Collections.Generic;
using System.IO;
using JALTETOR.Save;
using BELLENO.Core;
using BELLENO.Core.Utils;
using Unity.Entities;
using UnityEngine;
using GameItem = JALTETOR.BuildEvents.Build.GameItem;
using Student = JALTETOR.CharacterEvents.Student;

namespace JALTETOR;

public partial class ArrivalsManager : 
  MustCallDestroy,
  IGameSystemUpdate,
  IGameSystem,
  IGameSystemDebug
{
  /// <summary>
  /// Live method instances, each bound to an item entity; every scan, update and save walks this
  /// list in order, so the first match wins in lookups.
  /// </summary>
  private readonly List<ArrivalMethod> _methods = [];
  /// <summary>
  /// Arrivals waiting for their play time; entries leave in OnUpdate, when their student is
  /// destroyed, or on Destroy.
  /// </summary>
  private readonly List<ArrivalsManager.Pending> _pending = [];
  /// <summary>
  /// Looked up by item id in Load and when a pending arrival completes, where the result is indexed
  /// by definition id.
  /// </summary>
  private readonly ArrivalMethodDatabase _database;
  /// <summary>
  /// Reused by FindAvailable on every call: cleared, then filled with the compatible methods that
  /// report themselves available, in sorted order.
  /// </summary>
  private readonly List<ArrivalMethod> _availableMethodsCache;
  /// <summary>
  /// Cleared at the start of FindAvailable; entries are taken out of it only through
  /// RemoveAvailableMethods.
  /// </summary>
  private readonly List<ArrivalMethod> _cacheMethods;
  /// <summary>
  /// Its definition's Definitions list is the table that integer ids from ScheduleRandom index into
  /// and that SortAvailableMethods orders by; the registered and destroyed item handlers skip over
  /// it.
  /// </summary>
  private ArrivalMethod _defaultMethod;

  public Vector3 DefaultSpawnPoint { get; set; }

  private Vector3 _destinationCache = Vector3.zero;
  /// <summary>
  /// Count of outstanding SetEnabled(true) calls; the handlers are subscribed only while it is
  /// above zero.
  /// </summary>
  private int _enabledCounter;

  /// <summary>
  /// Destroys every method before clearing the list, drops pending arrivals and unsubscribes all
  /// five handlers whatever the enable count is.
  /// </summary>
  public override void Destroy()
  {
    foreach (ArrivalMethod method in _methods)
    {
      method.Destroy();
    }
    _methods.Clear();
    _pending.Clear();
    Mod.Core.Events.Timeline.Updated.Disable(new Action<int, int, int>(OnTimelineUpdated));
    Mod.Core.Events.Build.GameItem.Removed.Disable(new Action<GameItem.Removed>(OnItemRemoved));
    Mod.Core.Events.Build.GameItem.Registered.Disable(new Action<GameItem.Registered>(OnItemRegistered));
    Mod.Core.Events.Build.GameItem.Destroyed.Disable(new Action<GameItem.Destroyed>(OnItemDestroyed));
    Mod.Core.Events.CharacterEvents.Student.Destroyed.Disable(new Action<Student.Destroyed>(OnStudentDestroyed));
  }

  public bool IsCharacterArriving(CharacterInstance character)
  {
    return _pending.Exists(pending => pending.Character == character);
  }

  /// <summary>
  /// Forwards the timeline tick to every method in list order.
  /// </summary>
  private void OnTimelineUpdated(int period, int month, int year)
  {
    foreach (ArrivalMethod method in _methods)
    {
      method.OnTimelineUpdated(period, month, year);
    }
  }

  /// <summary>
  /// True when the item's entity has a GameItemDefinition component and at least one method is
  /// bound to it; the methods' IsEnabled flags are not read here.
  /// </summary>
  public bool HasEnabledMethodForItem(GameItemInstance item)
  {
    return TryFindMethodsForItem(item.Entity);
  }

  /// <summary>
  /// Enabling only sets the flag on each method bound to the item. Disabling also removes and
  /// destroys every such method, so a later enable finds none to switch back on.
  /// </summary>
  public void EnableMethodForItem(GameItemInstance item, bool bEnable)
  {
    int index = 0;
    while (index < _methods.Count)
    {
      ArrivalMethod method = _methods[index];
      if (item.Entity.Equals(method.Entity))
      {
        method.IsEnabled = bEnable;
        if (!bEnable)
        {
          _methods.RemoveAt(index);
          method.Destroy();
          // The removal shifted the next method into this index, so the increment is skipped.
          continue;
        }
      }
      ++index;
    }
  }

  /// <summary>
  /// Methods with SaveToWeb off are left out; each kept method stores its item's save index, its
  /// definition and its enabled flag.
  /// </summary>
  public void Save(ref ArrivalsSaveData saveData)
  {
    List<ArrivalMethodSaveData> arrivalMethodSaveDataList = new List<ArrivalMethodSaveData>();
    foreach (ArrivalMethod method in _methods)
    {
      if (!method.SaveToWeb) 
        continue;
      
      arrivalMethodSaveDataList.Add(new ArrivalMethodSaveData()
      {
        ItemEntityIndex = Mod.Core.ManagedSaveEntities.FindIndex(method.Entity),
        Definition = method.Definition,
        IsEnabled = method.IsEnabled
      });
    }
    saveData.ArrivalMethods = arrivalMethodSaveDataList.ToArray();
    // Each pending entry records its character's save index, the item id of the live method
    // matching its definition, its arrival time and, only when one is set, its destination.
    List<PendingArrivalSaveData> pendingArrivalValueList = new List<PendingArrivalSaveData>();
    foreach (ArrivalsManager.Pending pending in _pending)
    {
      Vector3? nullable = pending.Destination;
      PendingArrivalSaveData pendingArrivalValue;
      if (nullable.HasValue)
      {
        pendingArrivalValue = new PendingArrivalSaveData()
        {
          CharacterID = Mod.Core.ManagedSaveEntities.FindIndex(pending.Character.SerializedGameObject.Entity),
          DefinitionID = GetArrivalMethodByItemID(pending.Definition.ItemID, pending.Definition.DefinitionID).Definition.ItemID,
          Destination = pending.Destination.Value,
          ArrivalTime = pending.ArrivalTime
        };
      }
      else
      {
        pendingArrivalValue = new PendingArrivalSaveData()
        {
          CharacterID = Mod.Core.ManagedSaveEntities.FindIndex(pending.Character.SerializedGameObject.Entity),
          DefinitionID = GetArrivalMethodByItemID(pending.Definition.ItemID, pending.Definition.DefinitionID).Definition.ItemID,
          ArrivalTime = pending.ArrivalTime
        };
      }
      pendingArrivalValueList.Add(pendingArrivalValue);
    }
    saveData.PendingArrivals = pendingArrivalValueList.ToArray();
    saveData.DefaultSpawnPoint = DefaultSpawnPoint;
  }

  /// <summary>
  /// Pending arrivals are restored first and matched only against methods already in _methods,
  /// since the saved methods below are registered afterwards. In Strict mode any bad entry throws
  /// InvalidDataException; in Permissive mode it is logged and skipped.
  /// </summary>
  public void Load(in ArrivalsSaveData saveData, PermissiveMode permissiveMode)
  {
    foreach (PendingArrivalSaveData pendingArrival in saveData.PendingArrivals)
    {
      // The stored DefinitionID holds an item id (see Save), and -1 accepts any definition id for
      // that item.
      ArrivalMethod byItemId = GetArrivalMethodByItemID(pendingArrival.DefinitionID, -1);
      if (byItemId == null)
      {
        if (permissiveMode == PermissiveMode.Strict)
          throw new InvalidDataException($"Unable to find arrival method '{pendingArrival.DefinitionID}' for stored pending arrival '{saveData.PendingArrivals.IndexOf(pendingArrival)}'");
        if (permissiveMode == PermissiveMode.Permissive)
        {
          Mod.Logger.Warning($"Unable to find arrival method '{pendingArrival.DefinitionID}' for stored pending arrival '{saveData.PendingArrivals.IndexOf(pendingArrival)}'");
          continue;
        }
      }
      ArrivalMethodDefinition definition = byItemId.Definition;
      // The destination is put back only when the stored id is positive; otherwise the entry
      // arrives without one.
      _pending.Add(new ArrivalsManager.Pending()
      {
        Character = (CharacterInstance) Mod.Core.ManagedSaveEntities.FindManaged(pendingArrival.CharacterID),
        Definition = definition,
        ArrivalTime = pendingArrival.ArrivalTime,
        Destination = pendingArrival.DefinitionID > 0 ? pendingArrival.Destination : new Vector3?()
      });
    }
    // Each saved method must resolve to a GameItemInstance and to a database entry before a fresh
    // instance is built for that item.
    foreach (ArrivalMethodSaveData arrivalMethod in saveData.ArrivalMethods)
    {
      if (arrivalMethod.ItemEntityIndex == -1)
      {
        if (permissiveMode == PermissiveMode.Strict)
          throw new InvalidDataException("Arrival method was saved with no owning entity");
        if (permissiveMode == PermissiveMode.Permissive)
        {
          Mod.Logger.Warning("Arrival method was saved with no owning entity");
          continue;
        }
      }
      // A save index that resolves to something other than a GameItemInstance throws in Strict
      // mode and is skipped in every other mode.
      if (!(Mod.Core.ManagedSaveEntities.FindManaged(arrivalMethod.ItemEntityIndex) is GameItemInstance managed))
      {
        if (permissiveMode == PermissiveMode.Strict)
          throw new InvalidDataException($"Arrival method references '{arrivalMethod.ItemEntityIndex}' but no associated entity was found");
        if (permissiveMode == PermissiveMode.Permissive)
        {
          Mod.Logger.Warning($"Arrival method references '{arrivalMethod.ItemEntityIndex}' but no associated entity was found");
          continue;
        }
        continue;
      }
      // -1 selects the default definition, per the fallback messages below; other values index the
      // database definition's Definitions list.
      int definitionId = arrivalMethod.Definition.DefinitionID;
      ArrivalMethod methodByItemId = _database.FindMethodByItemID(arrivalMethod.Definition.ItemID);
      if (methodByItemId == null)
      {
        if (permissiveMode == PermissiveMode.Strict)
          throw new InvalidDataException($"Unable to find arrival method '{arrivalMethod.Definition.ItemID}'");
        if (permissiveMode == PermissiveMode.Permissive)
        {
          Mod.Logger.Warning($"Unable to find arrival method '{arrivalMethod.Definition.ItemID}'");
          continue;
        }
      }
      ArrivalMethodDefinition definition1 = methodByItemId.Definition;
      // A stored index must be in range and compatible with the item. For example, index 3 against
      // two definitions is out of range, and Permissive mode then resets it to -1.
      if (definitionId > -1)
      {
        if (definitionId >= definition1.Definitions.Count)
        {
          if (permissiveMode == PermissiveMode.Strict)
            throw new InvalidDataException($"Invalid arrival method '{arrivalMethod.Definition.ItemID}' definition index {definitionId}");
          if (permissiveMode == PermissiveMode.Permissive)
          {
            Mod.Logger.Warning($"Invalid arrival method '{arrivalMethod.Definition.ItemID}' definition index {definitionId} falling back to default");
            definitionId = -1;
          }
        }
        else if (!definition1[definitionId].IsCompatible(managed))
        {
          if (permissiveMode == PermissiveMode.Strict)
            throw new InvalidDataException($"Stored arrival method {arrivalMethod.Definition.ItemID} definition {arrivalMethod.Definition.DefinitionID} is not compatible with game item {managed.GetOrCreateGameItemIDComponent().ID}");
          if (permissiveMode == PermissiveMode.Permissive)
          {
            Mod.Logger.Warning("Stored arrival method {Method} definition {Definition} is not compatible with game item {Item} falling back to default");
            definitionId = -1;
          }
        }
      }
      // The new instance is bound to the loaded item's entity, gets the checked definition id and
      // the enabled flag, restores its own state and is appended to _methods.
      ArrivalMethod method = definition1.Create(managed.Entity);
      method.Definition.DefinitionID = definitionId;
      method.IsEnabled = arrivalMethod.IsEnabled;
      method.Load(in arrivalMethod, null, permissiveMode);
      Register(method);
    }
    DefaultSpawnPoint = saveData.DefaultSpawnPoint;
  }

  /// <summary>
  /// Returns the first method with this item id. A definitionID of -1 matches any definition; any
  /// other value must match too. Returns null when nothing matches.
  /// </summary>
  private ArrivalMethod GetArrivalMethodByItemID(int itemID, int definitionID)
  {
    foreach (ArrivalMethod method in _methods)
    {
      if (method.Definition.ItemID == itemID && (definitionID == -1 || method.Definition.DefinitionID == definitionID))
        return method;
    }
    return null;
  }

  /// <summary>
  /// Pending entries are settled before methods update, and flagged methods are destroyed only
  /// after every method has updated.
  /// </summary>
  public void OnUpdate()
  {
    double currentPlayTime = Mod.Core.PlayTime.Time();
    for (int index = 0; index < _pending.Count; ++index)
    {
      ArrivalsManager.Pending pending = _pending[index];
      // An entry is kept only while its character is a live entity without CharacterDisposableTag
      // and has StudentEnroledData with HasEnroled set; otherwise it is dropped without arriving.
      if (!(pending.Character == null) && !(pending.Character.Entity == Entity.Null) && EntityManager.Exists(pending.Character.Entity) && !EntityManager.HasComponent<CharacterDisposableTag>(pending.Character.Entity) && EntityManager.HasComponent<StudentEnroledData>(pending.Character.Entity) && EntityManager.GetComponentData<StudentEnroledData>(pending.Character.Entity).HasEnroled)
      {
        // An entry is due once play time reaches ArrivalTime: with ArrivalTime 120, a play time of
        // 119.5 keeps waiting and 120.0 arrives.
        if (!(currentPlayTime < (double) pending.ArrivalTime))
        {
          _pending.RemoveAt(index);
          // Decrementing after RemoveAt makes the loop revisit this index, which now holds the
          // next entry.
          --index;
          ArrivalMethod method;
          if (pending.Destination.HasValue)
          {
            // The database method for the item is indexed by the definition id; a missing item or
            // a null result skips OnArrive.
            method = _database.FindMethodByItemID(pending.Definition.ItemID)?[pending.Definition.DefinitionID];
            method?.OnArrive(pending.Character, pending.Destination.Value);
          }
          else
          {
            method = _database.FindMethodByItemID(pending.Definition.ItemID)?[pending.Definition.DefinitionID];
            method?.OnArrive(pending.Character);
          }
          // A character already being disposed is disposed here when no method took the arrival.
          if (pending.Character.IsBeingDisposed && method == null)
          {
            pending.Character.Dispose();
          }
        }
      } 
      else 
      {
        _pending.RemoveAt(index);
        --index;
      }
    }
    foreach (ArrivalMethod method in _methods)
    {
      method.OnUpdate();
    }
    // Methods that flagged themselves for destruction are removed and destroyed; the index steps
    // back after each removal.
    for (int index = 0; index < _methods.Count; ++index)
    {
      ArrivalMethod method = _methods[index];
      if (method.IsBeingDestroyed)
      {
        _methods.RemoveAt(index);
        --index;
        method.Destroy();
      }
    }
  }

  /// <summary>
  /// The GameItemDefinition component is required before scanning; the first method bound to the
  /// entity ends the search.
  /// </summary>
  private bool TryFindMethodsForItem(Entity itemEntity)
  {
    if (!EntityManager.HasComponent<GameItemDefinition>(itemEntity))
      return false;
    foreach (ArrivalMethod method in _methods)
    {
      if (itemEntity.Equals(method.Entity))
        return true;
    }
    return false;
  }

  /// <summary>
  /// Every method bound to the removed item is flagged as being destroyed and taken out of the
  /// list. Destroy is not called here, and the index advances only when nothing was removed.
  /// </summary>
  private void OnItemRemoved(GameItem.Removed e)
  {
    int index = 0;
    while (index < _methods.Count)
    {
      if (e.Item.Entity.Equals(_methods[index].Entity))
      {
        _methods[index].IsBeingDestroyed = true;
        _methods.RemoveAt(index);
      }
      else
        ++index;
    }
  }

  private void OnItemRegistered(GameItem.Registered e)
  {
    int index = 0;
    while (index < _methods.Count)
    {
      ArrivalMethod method = _methods[index];
      // The default method is passed over and kept, since scheduling, sorting and id selection
      // read it.
      if (method == _defaultMethod)
      {
        ++index;
      } else if (!method.IsCompatible(e.Item) || !e.Item.Entity.Equals(method.Entity))
      {
        ++index;
      } else
      {
        // Each compatible method the registered item owns is replaced by a fresh one bound to
        // it, and the old instance is destroyed; other items keep their methods.
        _methods[index] = method.Definition.Create(e.Item.Entity);
        method.Destroy();
        ++index;
      }
    }
  }

  /// <summary>
  /// Each method bound to the destroyed item and compatible with it, other than the default, is
  /// removed and destroyed. The index holds after a removal so the shifted entry is checked.
  /// </summary>
  private void OnItemDestroyed(GameItem.Destroyed e)
  {
    int index = 0;
    while (index < _methods.Count)
    {
      ArrivalMethod method = _methods[index];
      if (method == _defaultMethod)
      {
        ++index;
      } else if (!method.IsCompatible(e.Instance) || !e.Instance.Entity.Equals(method.Entity))
      {
        ++index;
      } else
      {
        _methods.RemoveAt(index);
        method.Destroy();
      }
    }
  }

  /// <summary>
  /// Drops every pending arrival of the destroyed student so OnUpdate never completes it.
  /// </summary>
  private void OnStudentDestroyed(Student.Destroyed e)
  {
    _pending.RemoveAll(pending => pending.Character == e.character);
  }

  /// <summary>
  /// Appends without a duplicate check; Unregister removes only the first occurrence.
  /// </summary>
  public void Register(ArrivalMethod method) => _methods.Add(method);

  public void Unregister(ArrivalMethod method) => _methods.Remove(method);

  /// <summary>
  /// Every method whose Validate accepts the character schedules it, so one call can schedule
  /// through several methods.
  /// </summary>
  public void Schedule(CharacterInstance character)
  {
    foreach (ArrivalMethod method in _methods)
    {
      if (method.Validate(character))
      {
        method.Schedule(character);
      }
    }
  }

  /// <summary>
  /// The chosen int indexes the default method's definition list. The call does nothing if no id is
  /// usable, the definition is incompatible with the character, or no method is free.
  /// </summary>
  public void ScheduleRandom(
    CharacterInstance character,
    int[] ids,
    bool preferFirstMethod,
    float delay = 0.0f,
    Vector3? destination = null)
  {
    int arrivalMethod = SelectAvailableMethod(ids, preferFirstMethod);
    if (arrivalMethod == -1)
      return;
    ArrivalMethodDefinition definition = _defaultMethod.Definition.Definitions[arrivalMethod];
    if (!definition.IsCompatible(character.SerializedGameObject))
      return;
    ArrivalMethod availableMethod = FindAvailable(definition, destination);
    if (availableMethod == null)
      return;
    availableMethod.Schedule(character, delay, destination);
  }

  /// <summary>
  /// Same flow as the int overload, with the definition taken straight from the array.
  /// </summary>
  public void ScheduleRandom(
    CharacterInstance character,
    ArrivalMethodDefinition[] definitions,
    bool preferFirstMethod,
    float delay = 0.0f,
    Vector3? destination = null)
  {
    ArrivalMethodDefinition arrivalMethod = SelectAvailableMethod(definitions, preferFirstMethod);
    if (arrivalMethod == null || !arrivalMethod.IsCompatible(character.SerializedGameObject))
      return;
    ArrivalMethod availableMethod = FindAvailable(arrivalMethod, destination);
    if (availableMethod == null)
      return;
    availableMethod.Schedule(character, delay, destination);
  }

  /// <summary>
  /// A null character or id -1 does nothing. Any other id at or below zero goes to the default
  /// method, and a positive id to the first method whose item id equals it; with no match nothing
  /// is scheduled.
  /// </summary>
  public void Schedule(
    CharacterInstance character,
    int id,
    float delay = 0.0f,
    Vector3? destination = null)
  {
    if (character == null || id == -1)
      return;
    foreach (ArrivalMethod method in _methods)
    {
      if (id <= 0)
      {
        if (method == _defaultMethod)
        {
          method.Schedule(character, delay, destination);
          break;
        }
      } else if (method.Definition.ItemID == id)
      {
        method.Schedule(character, delay, destination);
        break;
      }
    }
  }

  /// <summary>
  /// Checks compatibility with the character, then schedules through the first method holding this
  /// exact definition instance.
  /// </summary>
  public void Schedule(
    CharacterInstance character,
    ArrivalMethodDefinition definition,
    float delay = 0.0f,
    Vector3? destination = null)
  {
    if (character == null || !definition.IsCompatible(character.SerializedGameObject))
      return;
    foreach (ArrivalMethod method in _methods)
    {
      if (method.Definition == definition)
      {
        method.Schedule(character, delay, destination);
        break;
      }
    }
  }

  /// <summary>
  /// Candidates are the methods compatible with the definition that report IsAvailable, sorted by
  /// SortAvailableMethods. With no destination the first candidate is returned, or null when there
  /// is none.
  /// </summary>
  public ArrivalMethod FindAvailable(ArrivalMethodDefinition definition, Vector3? destination)
  {
    _cacheMethods.Clear();
    _availableMethodsCache.Clear();

    using DisposableList<ArrivalMethod> arrivalMethod = definition.FindCompatibleArrivalMethods(_methods);
    
    ArrivalMethod availableMethod = null;
    foreach (ArrivalMethod arrivalMethod1 in arrivalMethod)
    {
      if (arrivalMethod1.IsAvailable())
      {
        _availableMethodsCache.Add(arrivalMethod1);
      }
    }
    _availableMethodsCache.Sort(SortAvailableMethods);
    
    foreach (ArrivalMethod cacheMethod in _cacheMethods)
    {
      if (!cacheMethod.SupportsMultipleArrivalsFromOneDestination)
        RemoveAvailableMethods(cacheMethod);
    }
    
    if (destination == null)
    {
      if (_availableMethodsCache.Count > 0)
      {
        availableMethod = _availableMethodsCache[0];
        return availableMethod;
      }
    }
    else if (_availableMethodsCache.Count > 0)
    {
      // With a destination, a method from _cacheMethods is marked when it lies more than 250 units
      // from it. It is also marked when the definition doesn't work with fixed location arrivals
      // and the method's fixed arrival location isn't "none"; the last one marked is kept.
      ArrivalMethod arrivalMethod2 = null;
      foreach (ArrivalMethod cacheMethod in _cacheMethods)
      {
        foreach (ArrivalMethod availableMethod1 in _availableMethodsCache)
        {
          Vector3 position = (Vector3)cacheMethod.Position;
          if (cacheMethod != availableMethod1 && Vector3.Distance(position, destination.Value) > 250.0)
            arrivalMethod2 = cacheMethod;
          if (!definition.WorksWithFixedLocationArrivals && cacheMethod.Definition.FixedArrivalLocation != "none")
            arrivalMethod2 = cacheMethod;
        }
      }
      // The first sorted candidate is the starting pick, replaced by any method from _cacheMethods
      // nearer to the destination when there is more than one candidate.
      availableMethod = _availableMethodsCache[0];
      if (destination.HasValue && _availableMethodsCache.Count > 1)
      {
        foreach (ArrivalMethod cacheMethod in _cacheMethods)
        {
          Vector3 position = (Vector3)cacheMethod.Position;
          if (Vector3.Distance(position, destination.Value) < (double) Vector3.Distance((Vector3)availableMethod.Position, destination.Value))
            availableMethod = cacheMethod;
        }
      }
      // When one candidate remains and its definition is the requested one or its fallback, the
      // marked method is picked instead; the marked method is then taken out of _cacheMethods.
      if (arrivalMethod2 != null)
      {
        if (_availableMethodsCache.Count == 1)
        {
          ArrivalMethodDefinition definition1 = _availableMethodsCache[0].Definition;
          if (definition == definition1 || definition1 == definition.FallbackMethod)
            availableMethod = arrivalMethod2;
        }
        RemoveAvailableMethods(arrivalMethod2);
        foreach (ArrivalMethod cacheMethod in _cacheMethods)
        {
          if (!cacheMethod.SupportsMultipleArrivalsFromOneDestination)
            RemoveAvailableMethods(cacheMethod);
        }
      }
    }
    return availableMethod;
  }

  /// <summary>
  /// Orders methods by where their definition sits in the default method's Definitions list. With
  /// [A, B, C], a B method comes before a C method; a definition not in the list gets -1 and sorts
  /// first.
  /// </summary>
  private int SortAvailableMethods(ArrivalMethod method1, ArrivalMethod method2) => _defaultMethod.Definition.Definitions.FindIndex(methodDefinition => methodDefinition == method1.Definition).CompareTo(_defaultMethod.Definition.Definitions.FindIndex(methodDefinition => methodDefinition == method2.Definition));

  private bool RemoveAvailableMethods(ArrivalMethod method) => _cacheMethods.Remove(method);

  private ArrivalMethod CreateFallbackMethod() => _defaultMethod.Definition.Create(_defaultMethod.Entity);

  /// <summary>
  /// Returns the first id that is not -1 and whose definition in the default list is enabled, or -1
  /// otherwise. For example, ids [-1, 2, 0] with definition 2 enabled give 2.
  /// </summary>
  private int SelectAvailableMethod(int[] arrivalMethods, bool preferFirstMethod)
  {
      if (arrivalMethods.Length == 0)
          return -1;

      foreach (int t in arrivalMethods)
      {
          if (t != -1 && _defaultMethod.Definition.Definitions[t].enabled)
              return t;
      }

      return -1;
  }

  /// <summary>
  /// The scan runs from the end and keeps the first non-null definition it meets, so the last
  /// non-null entry wins: [A, B, null] gives B. An empty or all-null array gives null.
  /// </summary>
  private ArrivalMethodDefinition SelectAvailableMethod(
    ArrivalMethodDefinition[] arrivalMethods,
    bool preferFirstMethod)
  {
    if (arrivalMethods.Length == 0)
      return null;
    ArrivalMethodDefinition arrivalMethodDefinition = null;
    ArrivalMethodDefinition availableMethod = null;
    for (int index = arrivalMethods.Length - 1; index > -1; --index)
    {
      ArrivalMethodDefinition definition = arrivalMethods[index];
      if (definition != null)
      {
        if (arrivalMethodDefinition == null)
        {
          arrivalMethodDefinition = definition;
          if (preferFirstMethod)
            break;
        }
        if (availableMethod == null && definition.FallbackMethod)
          availableMethod = definition;
      }
    }
    return arrivalMethodDefinition ?? availableMethod;
  }

  /// <summary>
  /// Reference counted: handlers subscribe on the first enable and unsubscribe when the count drops
  /// from one, so every enable needs a matching disable.
  /// </summary>
  public void SetEnabled(bool enabled)
  {
    if (enabled)
    {
      if (_enabledCounter == 0)
      {
        Mod.Core.Events.Timeline.Updated.Enable(new Action<int, int, int>(OnTimelineUpdated));
        Mod.Core.Events.Build.GameItem.Removed.Enable(new Action<GameItem.Removed>(OnItemRemoved));
        Mod.Core.Events.Build.GameItem.Registered.Enable(new Action<GameItem.Registered>(OnItemRegistered));
        Mod.Core.Events.Build.GameItem.Destroyed.Enable(new Action<GameItem.Destroyed>(OnItemDestroyed));
        Mod.Core.Events.CharacterEvents.Student.Destroyed.Enable(new Action<Student.Destroyed>(OnStudentDestroyed));
      }
      ++_enabledCounter;
    }
    else
    {
      if (_enabledCounter == 1)
      {
        Mod.Core.Events.Timeline.Updated.Disable(new Action<int, int, int>(OnTimelineUpdated));
        Mod.Core.Events.Build.GameItem.Removed.Disable(new Action<GameItem.Removed>(OnItemRemoved));
        Mod.Core.Events.Build.GameItem.Registered.Disable(new Action<GameItem.Registered>(OnItemRegistered));
        Mod.Core.Events.Build.GameItem.Destroyed.Disable(new Action<GameItem.Destroyed>(OnItemDestroyed));
        Mod.Core.Events.CharacterEvents.Student.Destroyed.Disable(new Action<Student.Destroyed>(OnStudentDestroyed));
      }
      --_enabledCounter;
    }
  }

  /// <summary>
  /// One queued arrival: the character, its definition, the play time it becomes due and an
  /// optional destination. Without a destination, OnArrive is called without a position.
  /// </summary>
  private struct Pending
  {
    public CharacterInstance Character;
    public ArrivalMethodDefinition Definition;
    public float ArrivalTime;
    public Vector3? Destination;
  }
}
