/*
 * The abstract base for items list filter assets: each can hold nested sub-filters and a required
 * DLC, and subclasses supply the name and icon.
 */
using BELLENO.Core;
using BELLENO.Core.Localisation;
using BELLENO.Core.Serialisation;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR;

public abstract class ItemsListFilterBase : ScriptableObjectWithID
{
	/// <summary>
	/// Sub-filters are of the base type, so any filter subclass can be nested.
	/// </summary>
	public ItemsListFilterBase[] SubFilters;

	[SerializeField]
	private DLCName _requiredDLC;

	public abstract LocalisedString LocalisedName { get; }

	public abstract AssetReferenceAtlasedSprite Icon { get; }

	/// <summary>
	/// Builds the display text from whichever LocalisedName the subclass returns, by calling its
	/// ToString.
	/// </summary>
	public string DisplayName
	{
		get
		{
			LocalisedString localisedName = LocalisedName;
			return localisedName.ToString();
		}
	}
}
