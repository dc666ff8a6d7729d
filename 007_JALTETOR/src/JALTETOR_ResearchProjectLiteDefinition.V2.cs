/*
 * A lightweight research project record holding a definition ID, a localised name, and an icon
 * given both as a sprite and as an addressable reference.
 */
using System;
using JALTETOR.Save;
using BELLENO.Core;
using BELLENO.Core.Localisation;
using BELLENO.Core.Logging;
using BELLENO.Core.Serialisation;
using BELLENO.Core.Utils;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR;

public class ResearchProjectLiteDefinition : ScriptableObjectWithID, IEquatable<ResearchProjectDefinition>, ILiteDefinition
{
    public int DefinitionID;

    /// <summary>
    /// The explicit interface property reads and writes the same public DefinitionID field, so both
    /// views always hold one value.
    /// </summary>
    int ILiteDefinition.DefinitionID { get => DefinitionID; set => DefinitionID = value; }
    public LocalisedString LocalisedName;
    public Sprite Icon;
    public AssetReferenceAtlasedSprite IconReference;
    /// <summary>
    /// Recomputed from LocalisedName on every read; nothing is cached.
    /// </summary>
    public string DisplayName => LocalisedName.ToString();

	private int LiteID { get; set; }

    /// <summary>
    /// A lite definition stands for the full definition with the same definition ID.
    /// </summary>
    public bool Equals(ResearchProjectDefinition other) => other != null && other.ID == DefinitionID;

}
