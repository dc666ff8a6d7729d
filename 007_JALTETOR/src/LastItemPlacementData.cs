/*
 * Plain mutable record of one placement, with no methods: a time value, up to four items, current
 * and original world positions, and the settings needed to put a procedural item back as it was.
 */
using Il2CppDummyDll;
using BELLENO.Core.Entities;
using UnityEngine;

namespace JALTETOR;

[Token(Token = "0x2000D2F")]
public class LastItemPlacementData
{
	[Token(Token = "0x400377D")]
	[FieldOffset(Offset = "0x10")]
	public float TimeStamp;

	[Token(Token = "0x400377E")]
	[FieldOffset(Offset = "0x18")]
	public GameItemInstance Item;

	/// <summary>
	/// Item2 to Item4 are separate fields rather than a collection, so at most four items fit, and
	/// any field left unset stays null.
	/// </summary>
	[Token(Token = "0x400377F")]
	[FieldOffset(Offset = "0x20")]
	public GameItemInstance Item2;

	[Token(Token = "0x4003780")]
	[FieldOffset(Offset = "0x28")]
	public GameItemInstance Item3;

	[Token(Token = "0x4003781")]
	[FieldOffset(Offset = "0x30")]
	public GameItemInstance Item4;

	[Token(Token = "0x4003782")]
	[FieldOffset(Offset = "0x38")]
	public Vector3 WorldPosition;

	[Token(Token = "0x4003783")]
	[FieldOffset(Offset = "0x48")]
	public FloorAreaInstance OriginalParentFloorArea;

	[Token(Token = "0x4003784")]
	[FieldOffset(Offset = "0x50")]
	public Vector3 OriginalWorldPosition;

	/// <summary>
	/// Rotation is kept as a single float, not a Quaternion, so only one angle is stored.
	/// </summary>
	[Token(Token = "0x4003785")]
	[FieldOffset(Offset = "0x5C")]
	public float OriginalWorldRotation;

	[Token(Token = "0x4003786")]
	[FieldOffset(Offset = "0x60")]
	public bool PlacementModeNew;

	[Token(Token = "0x4003787")]
	[FieldOffset(Offset = "0x68")]
	public ProceduralItemCachedSettings OriginalProceduralItemSettings;

	[Token(Token = "0x4003788")]
	[FieldOffset(Offset = "0xA0")]
	public CursorModePlaceProceduralItem.PlacementMode ProceduralItemPlacementMode;

	[Token(Token = "0x4003789")]
	[FieldOffset(Offset = "0xA8")]
	public ManagedEntity ProceduralControlPointManagedEntity;
}
