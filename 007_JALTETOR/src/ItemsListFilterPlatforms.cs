/*
 * A filter subtype that keeps every ItemsListFilter field but overrides LocalisedName to return a
 * default value.
 */
using Cysharp.Text;
using BELLENO.Core.Localisation;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.EventSystems;
using UnityEngine.UI;

namespace JALTETOR;

public class ItemsListFilterPlatforms : ItemsListFilter
{
	public override LocalisedString LocalisedName => default(LocalisedString);
}
