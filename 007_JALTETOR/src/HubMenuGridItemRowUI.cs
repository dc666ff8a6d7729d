/*
 * Component for one row of a hub menu grid, holding the Transform that the row's content sits
 * under.
 */
using Unity;
using UnityEngine;
using UnityEngine.UI;

namespace JALTETOR;

[Il2CppDummyDll.TokenAttribute(Token = "0x2001959")]
public class HubMenuGridItemRowUI : UnityEngine.MonoBehaviour
{
	[Il2CppDummyDll.TokenAttribute(Token = "0x4006BEE")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x18")]
	[UnityEngine.SerializeField]
	public global::UnityEngine.Transform _rootRowContent;
}
