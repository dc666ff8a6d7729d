/*
 * Defines a Unity asset for one staff or student appearance override: localised name and
 * description, icons, prices, availability, separate male and female character module mods, list
 * and level filters, and a list of excluded student numbers. It also names the character the
 * wearer is made to look like and exposes the name's localisation key.
 */
using System.Collections.Generic;
using I2.Loc;
using BELLENO.Core.Localisation;
using BELLENO.Core.Serialisation;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR;

public class StaffVisualOverrideDefinition : ScriptableObjectWithID, IStaffVisualOverrideDefinition
{
    [SerializeField] 
    private LocalisedString _name;
    
    [SerializeField] 
    private LocalisedString _description;
    
    [SerializeField]
    public Sprite _icon;
    
    [SerializeField]
    public AssetReferenceAtlasedSprite _iconReference;
    
    [SerializeField]
    private bool _initiallyAvailable;
    
    [SerializeField]
    private int _cost;
    
    [SerializeField]
    private int _kudoshCost;

    [SerializeField]
    private CharacterModuleMod _characterModMale;

    [SerializeField]
    private CharacterModuleMod _characterModFemale;
    
    [SerializeField]
    private List<ItemsListFilterBase> _listFilters;

    [SerializeField]
    private ItemLevelFilter[] _levelFilters;

    /// <summary>
    /// Students are identified here by plain int values.
    /// </summary>
    [SerializeField]
    private List<int> _studentExclusions;
    
    public LocalisedString NameToFilter { get; }
    public List<ItemsListFilterBase> GetFilters() => default;
    public ItemLevelFilter[] GetLevelFilters() => default;

    public string Name { get; }
    public string Description { get; }
    public AssetReferenceAtlasedSprite Icon { get; }
    public bool IsLockable { get; }
    public int Cost { get; }
    public int KudoshCost { get; }
    public bool InitiallyAvailable { get; }
    public List<int> StudentExclusionList { get; }
    public CharacterModuleMod GetCharacterMod(ESex sex) => default;
    public IUnlockable.EType GetUnlockType() => default;

    /// <summary>
    /// The character the override makes its wearer look like.
    /// </summary>
    [SerializeField]
    private CharacterDefinition _rootCharacter;

    /// <summary>
    /// This returns the serialized reference as it is, so it is null when nothing was assigned in
    /// the asset.
    /// </summary>
    public CharacterDefinition RootCharacter => _rootCharacter;

    /// <summary> The localisation key of the override's name. </summary>
    public string TermNameKey => _name != null ? _name.Key : null;
}
