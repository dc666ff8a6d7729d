/*
 * Lightweight counterpart of a course marketing campaign, pairing a public ID field, a localised
 * name and a course; its overridden ID, name, icon and equality return 0, null or false.
 */
using BELLENO.Core.Localisation;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR;

public class MarketingCourseLiteDefinition : MarketingLiteBaseDefinition
{
    public int _definitionID;

    public LocalisedString LocalisedName;

    public CourseLiteDefinition Course;

    public override int DefinitionID
    {
        get
        {
            return 0;
        }
    }

    public override string DisplayName => null;

    public override AssetReferenceAtlasedSprite Icon => null;

    public override bool Equals(MarketingDefinition other)
    {
        return default(bool);
    }
}
