/*
 * Defines a Unity asset that holds the designer-set data for one floor-area look: localised name
 * and description, an icon, texture and material asset references, a flag for using the material,
 * prices, availability, list and level filters, a customisation type and excluded room numbers.
 * Its identity comes from the name's localisation key. DefinitionID hashes that key, and the
 * obsolete ID hashes DefinitionID again. The runtime mod config sits beside the saved fields and
 * is not stored with the asset.
 */
using System;
using System.Collections.Generic;
using I2.Loc;
using BELLENO.Core.Localisation;
using BELLENO.Core.Serialisation;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR;

public class FloorAreaVisualOverrideDefinition : ScriptableObjectWithID, IFloorAreaVisualOverrideDefinition
{
	[SerializeField] 
	private LocalisedString _name;

	[SerializeField] 
	private LocalisedString _description;

	[SerializeField]
	public Sprite _icon;

	[SerializeField]
	private AssetReferenceAtlasedSprite _iconReference;
	
	[SerializeField]
	private bool _useMaterial;

    [SerializeField]
    private AssetReferenceT<Texture2D> _texture;
    
    [SerializeField]
    private AssetReferenceT<Material> _material;

    [SerializeField]
    private bool _initiallyAvailable;

    [SerializeField]
    private int _cost;

    [SerializeField]
    private int _kudoshCost;
    
    [SerializeField]
    private List<ItemsListFilterBase> _listFilters;

    [SerializeField]
    private ItemLevelFilter[] _levelFilters;

    [SerializeField]
    private ECustomisationType _customisationType;

    [SerializeField]
    private int[] _excludedRooms;

    /// <summary>
    /// This field has no [SerializeField], so Unity does not save it with the asset and it starts
    /// null when the asset loads.
    /// </summary>
    private RoomVisualModConfig _modConfig;
    
    public RoomVisualModConfig ModConfig {
        get {
            return _modConfig;
        }
    }
    /// <summary>
    /// `new` hides the ID inherited from ScriptableObjectWithID. Widening an int to long and taking
    /// long.GetHashCode gives back the same value when it is non-negative. A negative value
    /// changes, because its upper half is all ones: DefinitionID -5 gives ID 4.
    /// </summary>
    [Obsolete]
    public new int ID => DefinitionID.GetHashCode();

    /// <summary>
    /// The value is the string hash of the name's localisation key, widened to long. Two overrides
    /// with the same key get the same ID, and a null _name throws here.
    /// </summary>
    public long DefinitionID => _name.Key.GetHashCode();
    public string Name { get; }
    public string Description { get; }
    public AssetReferenceAtlasedSprite Icon { get; }

    public Material ModMaterial { get; private set; }
	public bool IsLockable { get; }
	public bool InitiallyAvailable { get; }
	public int Cost { get; }
	public int KudoshCost { get; }
	public bool UseMaterial { get; }

    public void InitialisedFromModConfig(RoomVisualModConfig modConfig)
    {
        
    }

    public bool IsValidRoom(RoomDefinition roomDefinition)
    {
        return default;
    }

    public ECustomisationType CustomisationType { get; }
    public LocalisedString NameToFilter { get; }

    public List<ItemsListFilterBase> GetFilters() => default;
    public ItemLevelFilter[] GetLevelFilters() => default;
    public AssetReferenceT<Material> GetMaterial() => default;
    public AssetReferenceT<Texture2D> GetTexture() => default;
    public IUnlockable.EType GetUnlockType() => default;
}
