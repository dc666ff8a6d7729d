/*
 * Abstract base for lite campaign definitions that supply an icon, a plain-string display name and
 * an ID, and that can be compared for equality with a full MarketingDefinition.
 */
using System;
using BELLENO.Core.Serialisation;
using UnityEngine.AddressableAssets;

namespace JALTETOR;

public abstract class MarketingLiteBaseDefinition : ScriptableObjectWithID, IEquatable<MarketingDefinition>, ILiteDefinition
{
    public abstract AssetReferenceAtlasedSprite Icon { get; }

    public abstract string DisplayName { get; }

    public virtual int DefinitionID { get; set; }

    public abstract bool Equals(MarketingDefinition other);
}
