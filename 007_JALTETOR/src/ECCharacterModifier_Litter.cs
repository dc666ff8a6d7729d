/*
 * An ECS component struct that stores a litter modifier's Amount and EndTime as two floats.
 * Through ICharacterModifier_Attribute it points at the Litter slot of ECCharacterAttributes:
 * GetValue hands out a reference into that struct. GetMultiplier takes the attributes as a
 * read-only in parameter and returns a float. The struct is blittable because it has only two
 * float fields, which IComponentData storage in chunks requires.
 */
using System.Runtime;
using Il2CppDummyDll;
using Unity.Entities;

namespace JALTETOR;

[Token(Token = "0x2001236")]
public struct ECCharacterModifier_Litter : ICharacterModifier_Attribute, IComponentData
{
	/// <summary>
	/// Returns by ref, so writing through the result changes attributes.Litter in the caller's
	/// struct rather than a copy. The returned ref cannot outlive the attributes argument.
	/// </summary>
	public ref AttributeValue GetValue(ref ECCharacterAttributes attributes) => ref attributes.Litter;

	/// <summary>
	/// Backing storage for Amount.
	/// </summary>
	[Token(Token = "0x4004D85")]
	[AttributeAttribute(Name = "CompilerGeneratedAttribute", RVA = "0xAEF70", Offset = "0xAE570")]
	[FieldOffset(Offset = "0x0")]
	private float _amount;

	/// <summary>
	/// Backing storage for EndTime.
	/// </summary>
	[Token(Token = "0x4004D86")]
	[AttributeAttribute(Name = "CompilerGeneratedAttribute", RVA = "0xAEF70", Offset = "0xAE570")]
	[FieldOffset(Offset = "0x4")]
	private float _endTime;

	[Token(Token = "0x17000C02")]
	public float Amount
	{
		[Token(Token = "0x600533F")]
		[Address(RVA = "0x7D5010", Offset = "0x7D3A10", VA = "0x1807D5010", Slot = "4")]
		[AttributeAttribute(Name = "CompilerGeneratedAttribute", RVA = "0xAEF70", Offset = "0xAE570")]
		get
		{
			return default(float);
		}
		[Token(Token = "0x6005340")]
		[Address(RVA = "0x7D5020", Offset = "0x7D3A20", VA = "0x1807D5020", Slot = "5")]
		[AttributeAttribute(Name = "CompilerGeneratedAttribute", RVA = "0xAEF70", Offset = "0xAE570")]
		set
		{
		}
	}

	[Token(Token = "0x17000C03")]
	public float EndTime
	{
		[Token(Token = "0x6005341")]
		[Address(RVA = "0x7D5030", Offset = "0x7D3A30", VA = "0x1807D5030", Slot = "6")]
		[AttributeAttribute(Name = "CompilerGeneratedAttribute", RVA = "0xAEF70", Offset = "0xAE570")]
		get
		{
			return default(float);
		}
		[Token(Token = "0x6005342")]
		[Address(RVA = "0x7D5040", Offset = "0x7D3A40", VA = "0x1807D5040", Slot = "7")]
		[AttributeAttribute(Name = "CompilerGeneratedAttribute", RVA = "0xAEF70", Offset = "0xAE570")]
		set
		{
		}
	}

	/// <summary>
	/// The in modifier passes the attributes by read-only reference, which avoids copying the
	/// struct and blocks writes to it. As written, it returns 0.
	/// </summary>
	[Token(Token = "0x6005344")]
	[Address(RVA = "0x7D5060", Offset = "0x7D3A60", VA = "0x1807D5060")]
	public float GetMultiplier(in ECCharacterAttributes attributes)
	{
		return default(float);
	}

	/// <summary>
	/// InteropServices.In on a ref parameter marks it as read-only input, which matches the in
	/// parameter of GetMultiplier.
	/// </summary>
	[Token(Token = "0x6005345")]
	[Address(RVA = "0x7D5060", Offset = "0x7D3A60", VA = "0x1807D5060", Slot = "9")]
	private float GetMultiplierInternal([System.Runtime.InteropServices.In] ref ECCharacterAttributes attributes)
	{
		return default(float);
	}
}
