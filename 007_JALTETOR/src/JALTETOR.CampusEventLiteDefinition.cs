/*
 * A compact ScriptableObject holding an event's identifier, localised name, icon and icon
 * reference, unlock text and base cost. It can be compared against a full CampusEventDefinition
 * through IEquatable.
 */
using System;
using BELLENO.Core;
using BELLENO.Core.Localisation;
using BELLENO.Core.Serialisation;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR {
public class CampusEventLiteDefinition : ScriptableObjectWithID, IEquatable<CampusEventDefinition>, ILiteDefinition {
  public int DefinitionID;

  /// <summary>
  /// Forwards to the public DefinitionID field, so ILiteDefinition callers and direct field access
  /// read and write one shared value.
  /// </summary>
  int ILiteDefinition.DefinitionID { get => DefinitionID; set => DefinitionID = value; }

  public LocalisedString LocalisedName;

  public Sprite Icon;

  public AssetReferenceAtlasedSprite IconReference;

  /// <summary>
  /// Text shown when the event is unlocked; empty to show the name instead.
  /// </summary>
  public LocalisedString UnlockDescription;

  public int CostBase;

  public string DisplayName { get => null; }

  public bool Equals(CampusEventDefinition other) => default;

  private int LiteDefinitionId {
    get => default;
    set { }
  }
}
}
