/*
 * Component that names a hub menu list filter with localised display text and holds a list of
 * ItemsListFilterBase filters. DisallowMultipleComponent makes Unity allow only one of these per
 * GameObject.
 */
using System.Collections.Generic;
using Unity;
using UnityEngine;
using BELLENO;
using BELLENO.Core.Localisation;

namespace JALTETOR;

[Il2CppDummyDll.TokenAttribute(Token = "0x200195F")]
[UnityEngine.DisallowMultipleComponent]
public class HubMenuListFilter : UnityEngine.MonoBehaviour
{
	[Il2CppDummyDll.TokenAttribute(Token = "0x4006BFE")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x18")]
	public global::BELLENO.Core.Localisation.LocalisedString DisplayName;

	[Il2CppDummyDll.TokenAttribute(Token = "0x4006BFF")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x28")]
	public global::System.Collections.Generic.List<global::JALTETOR.ItemsListFilterBase> Filters;
}
