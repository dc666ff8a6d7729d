/*
 * Serialised asset for grab points. It holds the prefab with its collision radius and visual
 * scale, velocity limits for extending and for reducing, a maximum stretch scale, a visual type,
 * and a nested stats object. The stats field is created inline, so a freshly made instance never
 * starts with it null.
 */
using Unity;
using UnityEngine;
using BELLENO;
using BELLENO.Core.Serialisation;

namespace JALTETOR;

[Il2CppDummyDll.TokenAttribute(Token = "0x2000A9B")]
public class GrabPointConfig : global::BELLENO.Core.Serialisation.ScriptableObjectWithID
{
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002C32")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x20")]
	public global::UnityEngine.GameObject Prefab;

	[Il2CppDummyDll.TokenAttribute(Token = "0x4002C33")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x28")]
	public float CollisionRadius;

	[Il2CppDummyDll.TokenAttribute(Token = "0x4002C34")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x2C")]
	public float VisualScale;

	/// <summary>
	/// Extending and reducing each have their own cap. Both are named as maximum absolute
	/// velocities, so each is a magnitude with no direction stored.
	/// </summary>
	[Il2CppDummyDll.TokenAttribute(Token = "0x4002C35")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x30")]
	public float MaxAbsVelocityExtend;

	[Il2CppDummyDll.TokenAttribute(Token = "0x4002C36")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x34")]
	public float MaxAbsVelocityReduce;

	[Il2CppDummyDll.TokenAttribute(Token = "0x4002C37")]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x38")]
	public float MaxStretchScale;

	/// <summary>
	/// How the grab point is shown.
	/// </summary>
	public GrabPointVisualType visualType;

	public GrabPointStats stats = new GrabPointStats();

	/// <summary>
	/// Marked Serializable so that Unity stores it inline inside the config asset rather than as a
	/// separate asset.
	/// </summary>
	[System.Serializable]
	public class GrabPointStats
	{
		/// <summary>
		/// The material change the grab point visual starts with.
		/// </summary>
		public string defaultMaterialChangeKey;
	}
}
