/*
 * Holds one integer comparison task as plain struct data. Source and CompareTo are the operands,
 * VariableOperation is the comparison, and TransitionFail and TransitionMatch are the two
 * outcomes. The struct implements the task, buffer-element and timer interfaces, so a
 * DynamicBuffer on an entity can hold many of these, and each one carries its own definition ID,
 * index in the graph and update timer.
 */
using System;
using Il2CppDummyDll;
using BELLENO.Core;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using Unity.Properties;
using UnityEngine;

namespace JALTETOR;

[Serializable]
public struct EDBTaskCompareGraphInt : ITaskComponent, IBufferElementData, IComponentTimer
{
	public TransitionBlittable TransitionFail;

	public TransitionBlittable TransitionMatch;

	public IntBlittable Source;

	public ComparingOperation VariableOperation;

	public IntBlittable CompareTo;

	public bool KeepRunningIfComplete
	{
		[Il2CppDummyDll.TokenAttribute(Token = "0x6000879")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x783550", Offset = "0x781F50", VA = "0x180783550", Slot = "4")]
		get
		{
			// Returns the constant false for every instance, and no field changes it.
			return false;
		}
	}

	/// <summary>
	/// CreateProperty exposes the property to Unity.Properties, and the field-targeted
	/// SerializeField makes Unity serialize the auto-property's backing field.
	/// </summary>
	[CreateProperty]
	[field: SerializeField]
	public int DefinitionUID
	{
		[Il2CppDummyDll.TokenAttribute(Token = "0x600087A")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x7E2BF0", Offset = "0x7E15F0", VA = "0x1807E2BF0", Slot = "7")]
		get;
		[Il2CppDummyDll.TokenAttribute(Token = "0x600087B")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x7E2C00", Offset = "0x7E1600", VA = "0x1807E2C00", Slot = "8")]
		set;
	}

	[CreateProperty]
	[field: SerializeField]
	public int IdxInGraph
	{
		[Il2CppDummyDll.TokenAttribute(Token = "0x600087C")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x7E2AA0", Offset = "0x7E14A0", VA = "0x1807E2AA0", Slot = "5")]
		get;
		[Il2CppDummyDll.TokenAttribute(Token = "0x600087D")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x7E2AB0", Offset = "0x7E14B0", VA = "0x1807E2AB0", Slot = "6")]
		set;
	}

	/// <summary>
	/// Its backing field has no SerializeField, unlike DefinitionUID and IdxInGraph, so Unity does
	/// not serialize this timer value.
	/// </summary>
	[CreateProperty]
	public float UpdateTimer
	{
		[Il2CppDummyDll.TokenAttribute(Token = "0x600087E")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x7E2C10", Offset = "0x7E1610", VA = "0x1807E2C10", Slot = "9")]
		get;
		[Il2CppDummyDll.TokenAttribute(Token = "0x600087F")]
		[Il2CppDummyDll.AddressAttribute(RVA = "0x7E2C20", Offset = "0x7E1620", VA = "0x1807E2C20", Slot = "10")]
		set;
	}
}
