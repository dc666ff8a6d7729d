/*
 * Lite campaign definition holding a public ID, a localised name, a direct sprite and an
 * addressable icon reference.
 */
using BELLENO.Core.Localisation;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR;

public class MarketingLiteDefinition : MarketingLiteBaseDefinition
{
    public int _definitionID;

    public LocalisedString LocalisedName;

    public Sprite _icon;

    public AssetReferenceAtlasedSprite _iconReference;

    public override string DisplayName => null;

    public override AssetReferenceAtlasedSprite Icon => null;

    /// <summary>
    /// Overrides only the getter and returns 0 whatever _definitionID holds; assignments go through
    /// the inherited setter, which this getter does not read.
    /// </summary>
    public override int DefinitionID
    {
        get
        {
            return 0;
        }
    }

    public override bool Equals(MarketingDefinition other)
    {
        return default(bool);
    }
}
