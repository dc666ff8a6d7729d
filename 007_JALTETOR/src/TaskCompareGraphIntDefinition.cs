/*
 * Holds the editable form of the integer graph comparison task: two IInt operands and a
 * ComparingOperation. It derives from TaskDefinition over EDBTaskCompareGraphInt, and its
 * CreateBlittable override gets that struct by reference together with the owning GraphDefinition.
 */
using System;
using System.Collections.Generic;
using Il2CppDummyDll;
using BELLENO.Core.GOOSE;
using UnityEngine;

namespace JALTETOR;

[Serializable]
public class TaskCompareGraphIntDefinition : TaskDefinition<EDBTaskCompareGraphInt>
{
	/// <summary>
	/// SerializeReference lets Unity store an interface-typed value under its concrete type, which
	/// a plain serialized field cannot do.
	/// </summary>
	[SerializeReference]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x70")]
	public IInt Source;

	public ComparingOperation VariableOperation;

	[SerializeReference]
	public IInt CompareTo;

	[Il2CppDummyDll.AddressAttribute(RVA = "0x18FA6E0", Offset = "0x18F90E0", VA = "0x1818FA6E0", Slot = "30")]
	public override void CreateBlittable(ref EDBTaskCompareGraphInt element, GraphDefinition graph)
	{
	}

	[Il2CppDummyDll.AddressAttribute(RVA = "0x18FA810", Offset = "0x18F9210", VA = "0x1818FA810", Slot = "5")]
	public override List<StaticString> GetEvents()
	{
		// Callers receive null here, not an empty list.
		return null;
	}

	[Il2CppDummyDll.AddressAttribute(RVA = "0x18FA8B0", Offset = "0x18F92B0", VA = "0x1818FA8B0", Slot = "9")]
	protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
	{
	}
}
