/*
 * Holds the editable form of a room type comparison: a location target and an integer room type.
 * It derives from TaskDefinition over EDBTaskCompareRoomType, whose CreateBlittable override gets
 * that struct by reference along with the GraphDefinition.
 */
using System;
using System.Collections.Generic;
using Il2CppDummyDll;
using BELLENO.Core.GOOSE;
using UnityEngine;

namespace JALTETOR;

[Serializable]
public class TaskCompareRoomType : TaskDefinition<EDBTaskCompareRoomType>
{
	/// <summary>
	/// SerializeReference stores the location object under its concrete type, so subclasses survive
	/// serialization.
	/// </summary>
	[SerializeReference]
	[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x68")]
	public DynamicEntity_Location Target;

	public int RoomType;

	[Il2CppDummyDll.AddressAttribute(RVA = "0x18FABF0", Offset = "0x18F95F0", VA = "0x1818FABF0", Slot = "30")]
	public override void CreateBlittable(ref EDBTaskCompareRoomType element, GraphDefinition graph)
	{
	}

	[Il2CppDummyDll.AddressAttribute(RVA = "0x18FAD70", Offset = "0x18F9770", VA = "0x1818FAD70", Slot = "5")]
	public override List<StaticString> GetEvents()
	{
		// Callers receive null here, not an empty list.
		return null;
	}

	[Il2CppDummyDll.AddressAttribute(RVA = "0x669000", Offset = "0x667A00", VA = "0x180669000", Slot = "9")]
	protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
	{
	}
}
