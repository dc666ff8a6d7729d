/*
 * Holds one campus event entry for a scroll view. It implements ScrollViewItem.IData, keeps a
 * settable Index, and carries the CampusEventDefinition it stands for along with a reference to a
 * CampusEventMenu.
 */
using System;
using Il2CppDummyDll;
using BELLENO.Core.UI.ScrollView;
using UnityEngine.AddressableAssets;

namespace JALTETOR;

[Token(Token = "0x2001918")]
public class CampusEventDefinitionData : ScrollViewItem.IData
{
	/// <summary>
	/// Index is an auto-property with a public setter, so any holder of the item can reassign it.
	/// </summary>
	[Token(Token = "0x170012E8")]
	public int Index { get; set; }

	[Token(Token = "0x170012E9")]
	public AssetReferenceAtlasedSprite Icon
	{
		[Token(Token = "0x600741F")]
		[Address(RVA = "0xEA7720", Offset = "0xEA6120", VA = "0x180EA7720")]
		get
		{
			return null;
		}
	}

	[Token(Token = "0x170012EA")]
	public AssetReferenceAtlasedSprite Thumbnail
	{
		[Token(Token = "0x6007420")]
		[Address(RVA = "0xBC4AA0", Offset = "0xBC34A0", VA = "0x180BC4AA0")]
		get
		{
			return null;
		}
	}

	[Token(Token = "0x170012EB")]
	public string Text
	{
		[Token(Token = "0x6007421")]
		[Address(RVA = "0xEA7750", Offset = "0xEA6150", VA = "0x180EA7750")]
		get
		{
			return null;
		}
	}

	[FieldOffset(Offset = "0x18")]
	[Token(Token = "0x40068C3")]
	public CampusEventDefinition Definition;

	[Token(Token = "0x40068C4")]
	[FieldOffset(Offset = "0x20")]
	public CampusEventMenu ParentHub;
}
