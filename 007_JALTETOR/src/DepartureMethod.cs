/*
 * Base for departure points bound to an entity, tracking characters queued to leave in _characters
 * and those already leaving in _departing. Save writes both sets as one keyed array with an
 * IsDeparting flag per character, and Load puts each resolved character back into the matching
 * set.
 */
using Unity.Entities;
using System.Collections.Generic;
using BELLENO.Core;
using BELLENO.Core.Utils;
using UnityEngine;

namespace JALTETOR;

public abstract class DepartureMethod
{
  public readonly Entity Entity;
  public readonly DepartureMethodDefinition Definition;
  protected readonly HashSet<CharacterInstance> _characters = new();
  protected readonly HashSet<CharacterInstance> _departing = new();
  public bool IsEnabled;

  /// <summary>
  /// A character already departing is not queued again, and the set ignores repeats.
  /// </summary>
  public void Add(CharacterInstance character)
  {
    if (_departing.Contains(character))
      return;
    _characters.Add(character);
  }

  public abstract void ReadyToDepart(CharacterInstance character);

  public abstract void Update();

  public abstract Vector3 Position();

  public abstract float Rotation();

  public abstract bool IsAvailable();

  /// <summary>
  /// Waiting characters are written before departing ones, each keyed by its entity.
  /// </summary>
  public void Save(ref DepartureMethodSaveData saveData)
  {
    List<LookupArray<CharacterInstance, DepartureCharacterSaveData>.KeyValue> keyValueList = new();
    foreach (CharacterInstance characterInstance in _characters)
      keyValueList.Add(new LookupArray<CharacterInstance, DepartureCharacterSaveData>.KeyValue()
      {
        Key = new EntityKey(characterInstance.SerializedGameObject.Entity),
        Value = new DepartureCharacterSaveData() { IsDeparting = false }
      });
    foreach (CharacterInstance characterInstance in _departing)
      keyValueList.Add(new LookupArray<CharacterInstance, DepartureCharacterSaveData>.KeyValue()
      {
        Key = new EntityKey(characterInstance.SerializedGameObject.Entity),
        Value = new DepartureCharacterSaveData() { IsDeparting = true }
      });
    saveData.CharacterSaveData = keyValueList.ToArray();
  }

  /// <summary>
  /// Keys that don't resolve to a CharacterInstance are skipped.
  /// </summary>
  public void Load(in DepartureMethodSaveData saveData, ManagedEntityDictionary managedEntities)
  {
    foreach (LookupArray<CharacterInstance, DepartureCharacterSaveData>.KeyValue keyValue in saveData.CharacterSaveData)
    {
      if (managedEntities.FindManaged(keyValue.Key) is CharacterInstance managed)
      {
        if (!keyValue.Value.IsDeparting)
          _characters.Add(managed);
        else
          _departing.Add(managed);
      }
    }
  }

  public bool Contains(CharacterInstance character) => _departing.Contains(character) || _characters.Contains(character);
}
