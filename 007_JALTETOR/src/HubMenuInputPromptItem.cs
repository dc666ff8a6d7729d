/*
 * Component for one input prompt in the hub menu. It holds a TextMeshPro text field, an I2
 * Localize component for the prompt text, and an image for the platform action. It holds
 * references only and has no methods.
 */
using Unity;
using UnityEngine;
using BELLENO;
using I2.Loc;
using TMPro;

namespace JALTETOR;

[Il2CppDummyDll.TokenAttribute(Token = "0x200195D")]
public class HubMenuInputPromptItem : UnityEngine.MonoBehaviour
{
	[Il2CppDummyDll.TokenAttribute(Token = "0x4006BFA")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x18")]
	public global::TMPro.TextMeshProUGUI TextField;

	[Il2CppDummyDll.TokenAttribute(Token = "0x4006BFB")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x20")]
	public global::I2.Loc.Localize LocalisedText;

	[Il2CppDummyDll.TokenAttribute(Token = "0x4006BFC")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x28")]
	public global::BELLENO.Game.PlatformActionImage ActionImage;
}
