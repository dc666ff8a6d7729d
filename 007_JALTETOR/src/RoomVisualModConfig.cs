/*
 * Declares a scriptable asset describing one room visual mod: a version tag, an icon as both a
 * sprite and an addressable reference, a display name, an ID, a cost, a customisation type and
 * material data.
 */
using BELLENO.Core.Rendering;
using Unity.Collections.LowLevel.Unsafe;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR;

public enum RoomVisualModConfigVersion
{
    Unversioned,
    InitialVersion,
    OnePastLatest
}

public class RoomVisualModConfig : ScriptableObject
{
    /// <summary>
    /// On a fresh instance this field holds the zero value, Unversioned.
    /// </summary>
    public RoomVisualModConfigVersion Version;
    public Sprite Icon;
    public AssetReferenceAtlasedSprite IconReference;
    public string DisplayName;
    public long RoomVisualModID;
    public int KudoshCost;
    public ECustomisationType _customisationType;
    public Material Material;
    public BELLENOMaterialData MaterialData;
}
