/*
 * A concrete items list filter asset that stores a localised name, an atlased icon reference,
 * three sprites, a DLC marker flag and a set of tags.
 */
using BELLENO.Core;
using BELLENO.Core.Localisation;
using BELLENO.Core.Serialisation;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.Serialization;

namespace JALTETOR;

public class ItemsListFilter : ItemsListFilterBase
{
	/// <summary>
	/// FormerlySerializedAs lets assets saved with the older field name "_name" keep their value
	/// when loaded.
	/// </summary>
	[SerializeField]
	[FormerlySerializedAs("_name")]
	private LocalisedString _localisedName;

	[SerializeField]
	private AssetReferenceAtlasedSprite _iconReference;

	public Sprite ImageListButton;

	public Sprite ImageItemInspector;

	public Sprite ImageTooltip;

	public bool MarkAsDLCItemInItemsList;

	/// <summary>
	/// The tags of the items the filter lets through.
	/// </summary>
	public ItemsListTags Tags = new ItemsListTags();

	/// <summary>
	/// Returns default(LocalisedString) no matter what _localisedName holds, and Icon below returns
	/// null no matter what _iconReference holds.
	/// </summary>
	public override LocalisedString LocalisedName => default(LocalisedString);

	public override AssetReferenceAtlasedSprite Icon => null;
}
