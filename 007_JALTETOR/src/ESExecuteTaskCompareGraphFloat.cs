/*
 * Declares the system that runs float graph comparison tasks. It specialises ESExecuteTask on
 * EDBTaskCompareGraphFloat and can be paused with the game. It overrides UpdateAll, and its Start
 * helper takes one task together with the entity's float variable buffer.
 */
using System.Runtime.InteropServices;
using Il2CppDummyDll;
using BELLENO.Core;
using BELLENO.Core.GOOSE;
using Unity.Collections;
using Unity.Entities;
using Unity.Mathematics;
using UnityEngine;

namespace JALTETOR;

public class ESExecuteTaskCompareGraphFloat : ESExecuteTask<EDBTaskCompareGraphFloat>, ISystemPauseWithGame
{
	[Il2CppDummyDll.AddressAttribute(RVA = "0x15ACB80", Offset = "0x15AB580", VA = "0x1815ACB80", Slot = "18")]
	protected override void UpdateAll()
	{
	}

	/// <summary>
	/// Every argument after graphEntity is passed by reference, so writes to control, transition or
	/// variables change the caller's storage.
	/// </summary>
	[Il2CppDummyDll.AddressAttribute(RVA = "0x15ACD10", Offset = "0x15AB710", VA = "0x1815ACD10")]
	private static void Start(Entity graphEntity, [In] ref EDBTaskCompareGraphFloat task, ref EDBControlTask control, ref TransitionBlittable transition, ref DynamicBuffer<EDBFloat> variables)
	{
	}
}
