/*
 * Keeps departure methods bound to item entities, updates each one every frame, and hands
 * characters to a method through Schedule. FindAvailable prefers an enabled machine method, then
 * an enabled fallback method, and otherwise builds a fallback from the default item and appends
 * it. Methods for destroyed or removed items are dropped from the list. Only methods whose
 * definition saves and that aren't fallbacks are written, and Load rebuilds each from its item's
 * own definition.
 */
using System;
using System.Collections.Generic;
using BELLENO.Core;
using BELLENO.Core.Utils;
using Unity.Entities;
using UnityEngine;
using GameItem = JALTETOR.BuildEvents.Build.GameItem;

namespace JALTETOR;

public class DeparturesManager : MustCallDestroy, IGameSystemUpdate, IGameSystem
{
  private readonly List<DepartureMethod> _methods = [];
  private readonly List<DepartureMethod> _availableCache = [];
  private readonly GameItemDefinition _defaultMethod;
  /// <summary>
  /// Stays (1, 1, 1) until Load sets it from save data.
  /// </summary>
  private Vector3 _defaultSpawnPoint = Vector3.one;

  public Vector3 DefaultSpawnPoint => _defaultSpawnPoint;

  private void CreateFallbackMethod()
  {
      AddMethod(_defaultMethod.Build.DepartureMethod.Create(_defaultMethod.StoredEntity));
  }

  /// <summary>
  /// Clears the methods without destroying them and unsubscribes both item handlers.
  /// </summary>
  public override void Destroy()
  {
    _methods.Clear();
    Mod.Core.Events.Build.GameItem.Destroy.Disable(OnItemDestroy);
    Mod.Core.Events.Build.GameItem.Removed.Disable(OnItemRemoved);
  }

  public bool HasEnabledMethodForItem(GameItemInstance item)
  {
    // Looks up by the item's entity and reports enabled only if that first match is enabled.
    return _methods.Find(x => x.Entity.Equals(item.Entity))?.IsEnabled ?? false;
  }

  public void EnableMethodForItem(GameItemInstance item, bool bEnable)
  {
    int index = 0;
    while (index < _methods.Count)
    {
      DepartureMethod method = _methods[index];
      
      if (item.Entity.Equals(method.Entity))
      {
        method.IsEnabled = bEnable;
        // Disabled methods stay in the list; unlike arrivals, nothing is destroyed.
      }
      ++index;
    }
  }

  /// <summary>
  /// Each written entry holds the item's save index, the item id, an inverted enabled flag and the
  /// method's own character data.
  /// </summary>
  public void Save(ref DeparturesSaveData saveData)
  {
    List<DepartureMethodSaveData> departureMethodSaveDataList = new List<DepartureMethodSaveData>();
    foreach (DepartureMethod method in _methods)
    {
      DepartureMethodSaveData saveData1 = new DepartureMethodSaveData();
      if (!method.Definition.SaveToWeb || method is FallbackDepartureMethod)
      {
        continue;
      }
      else
      {
        saveData1.ItemEntityIndex = EntityIndexTable.FindIndex(method.Entity);
        saveData1.ItemID = method.Definition.ItemID;
        saveData1.IsDisabled = !method.IsEnabled;
        method.Save(ref saveData1);
        departureMethodSaveDataList.Add(saveData1);
      }
    }
    saveData.DepartureMethods = departureMethodSaveDataList.ToArray();
    saveData.DefaultSpawnPoint = DefaultSpawnPoint;
  }

  public void Load(in DeparturesSaveData saveData, ManagedEntityDictionary managedEntities)
  {
    foreach (DepartureMethodSaveData method in saveData.DepartureMethods)
    {
      // A save index that doesn't resolve to a GameItemInstance is logged and skipped; index 0
      // gets its own message.
      GameItemInstance managed = managedEntities[method.ItemEntityIndex] as GameItemInstance;
      if (managed == null)
      {
        if (method.ItemEntityIndex == 0)
        {
          Mod.Error($"Unable to load GameItemInstance for method <color=white>{method.ItemID}</color> because currently <b>loading null entity</b>.");
        } else
        {
          Mod.Error($"Unable to load GameItemInstance for method <color=white>{method.ItemID}</color> because it has not been loaded yet, ItemEntityIndex - <color=white>{method.ItemEntityIndex}</color> (we can debug this problem later if it causes some problem).");
        }
        continue;
      }
      // The definition is the loaded item's own departure method, so each saved method is made
      // again for its item even when the list starts empty.
      DepartureMethodDefinition methodByItemId = managed.Definition.Build.DepartureMethod;
      if (methodByItemId == null)
      {
        Mod.Error($"Unable to find departure method <color=white>{method.ItemID}</color>");
      } else
      {
        DepartureMethod method1 = methodByItemId.Create(managed.Entity);
        method1.Definition.DefinitionID = method.DefinitionID;
        method1.IsEnabled = !method.IsDisabled;
        method1.Load(in method, managedEntities);
        AddMethod(method1);
      }
    }
    _defaultSpawnPoint = saveData.DefaultSpawnPoint;
  }

  public void OnUpdate()
  {
    foreach (DepartureMethod method in _methods)
    {
      method.Update();
    }
  }

  public void AddMethod(DepartureMethod method) => _methods.Add(method);

  /// <summary>
  /// Removes every method bound to the entity; the index advances only when nothing was removed.
  /// </summary>
  private void RemoveMethod(Entity entity)
  {
    int index = 0;
    while (index < _methods.Count)
    {
      if (_methods[index].Entity.Equals(entity))
      {
        _methods.RemoveAt(index);
      }
      else
        ++index;
    }
  }

  private void OnItemDestroy(BuildEvents.Build.GameItem.Destroy e) => RemoveMethod(e.Item.Entity);

  private void OnItemRemoved(BuildEvents.Build.GameItem.Removed e) => RemoveMethod(e.Item.Entity);

  /// <summary>
  /// Returns the first method with the item id, or null.
  /// </summary>
  private DepartureMethod GetDepartureMethodByItemID(int itemID)
  {
    foreach (DepartureMethod method in _methods)
    {
      if (method.Definition.ItemID == itemID)
        return method;
    }
    return null;
  }

  /// <summary>
  /// FindAvailable ends by building a fallback when nothing else fits, so the character is always
  /// handed to some method.
  /// </summary>
  public DepartureMethod Schedule(
    CharacterInstance character,
    DepartureMethodDefinition definition = null)
  {
    DepartureMethod method = FindAvailable(definition);
    method.Add(character);
    return method;
  }

  /// <summary>
  /// A null definition accepts every enabled method, and machine methods are searched before
  /// fallback ones: enabled [fallback F, machine M] returns M.
  /// </summary>
  private DepartureMethod FindAvailable(DepartureMethodDefinition definition)
  {
    _availableCache.Clear();
    foreach (DepartureMethod method in _methods)
    {
      if (method.IsEnabled && (definition == null || definition.IsCompatible(method.Entity)))
      {
        _availableCache.Add(method);
      }
    }
    foreach (DepartureMethod method in _availableCache)
    {
      if (method is MachineDepartureMethod)
        return method;
    }
    foreach (DepartureMethod method in _availableCache)
    {
      if (method is FallbackDepartureMethod)
        return method;
    }
    CreateFallbackMethod();
    // AddMethod appends, so the last entry is the fallback just built.
    return _methods[_methods.Count - 1];
  }
  
  /// <summary>
  /// Returns the first method holding the character as waiting or departing, or null.
  /// </summary>
  public DepartureMethod FindMethod(CharacterInstance character)
  {
    foreach (DepartureMethod method in _methods)
    {
      if (method.Contains(character))
        return method;
    }
    return null;
  }
}
