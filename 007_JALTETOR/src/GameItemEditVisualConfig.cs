/*
 * Serialised asset of settings for the visuals shown while a game item is edited. It holds the
 * edit visual and rotation prefabs, values for drawing lines, and a prefab for interaction points.
 * Bounds get a Material array for each of three states, while interaction points get a single
 * Material for each of two states.
 */
using Unity;
using UnityEngine;
using BELLENO;
using BELLENO.Core.Serialisation;

namespace JALTETOR;

[Il2CppDummyDll.TokenAttribute(Token = "0x2000A79")]
public class GameItemEditVisualConfig : global::BELLENO.Core.Serialisation.ScriptableObjectWithID
{
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002B6D")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x20")]
	public global::JALTETOR.GameItemEditVisualInstance EditVisualPrefab;

	[Il2CppDummyDll.TokenAttribute(Token = "0x4002B6E")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x28")]
	public global::UnityEngine.GameObject RotationVisualPrefab;

	/// <summary>
	/// Width and height above the floor for the drawn lines; these are plain floats with no range
	/// enforced here.
	/// </summary>
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002B6F")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x30")]
	public float LineThickness;

	[Il2CppDummyDll.TokenAttribute(Token = "0x4002B70")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x34")]
	public float LineElevation;

	/// <summary>
	/// Tiling factor for the texture coordinates of the drawn lines.
	/// </summary>
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002B71")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x38")]
	public float TextureUVTile;

	/// <summary>
	/// This is the first of three alternative material sets for the bounds, named for the valid,
	/// thinking and invalid states. Each set is an array, so a set can apply more than one
	/// material.
	/// </summary>
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002B72")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x40")]
	public global::UnityEngine.Material[] BoundsValidMaterial;

	[Il2CppDummyDll.TokenAttribute(Token = "0x4002B73")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x48")]
	public global::UnityEngine.Material[] BoundsThinkingMaterial;

	[Il2CppDummyDll.TokenAttribute(Token = "0x4002B74")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x50")]
	public global::UnityEngine.Material[] BoundsInvalidMaterial;

	[Il2CppDummyDll.TokenAttribute(Token = "0x4002B75")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x58")]
	public global::UnityEngine.GameObject InteractionPointPrefab;

	/// <summary>
	/// The interaction point has only valid and invalid materials, with no thinking state like the
	/// one the bounds have.
	/// </summary>
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002B76")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x60")]
	public global::UnityEngine.Material InteractionPointValidMaterial;

	[Il2CppDummyDll.TokenAttribute(Token = "0x4002B77")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x68")]
	public global::UnityEngine.Material InteractionPointInvalidMaterial;
}
