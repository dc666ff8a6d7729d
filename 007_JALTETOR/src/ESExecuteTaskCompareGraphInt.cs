/*
 * Declares the system that runs integer graph comparison tasks. It specialises ESExecuteTask on
 * EDBTaskCompareGraphInt and can be paused with the game. It overrides UpdateAll, and its Start
 * helper takes one task together with the entity's int variable buffer.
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

public class ESExecuteTaskCompareGraphInt : ESExecuteTask<EDBTaskCompareGraphInt>, ISystemPauseWithGame
{
	[Il2CppDummyDll.AddressAttribute(RVA = "0x15AD200", Offset = "0x15ABC00", VA = "0x1815AD200", Slot = "18")]
	protected override void UpdateAll()
	{
	}

	/// <summary>
	/// Every argument after graphEntity is passed by reference, so writes to control, transition or
	/// variables change the caller's storage.
	/// </summary>
	[Il2CppDummyDll.AddressAttribute(RVA = "0x15AD390", Offset = "0x15ABD90", VA = "0x1815AD390")]
	private static void Start(Entity graphEntity, [In] ref EDBTaskCompareGraphInt task, ref EDBControlTask control, ref TransitionBlittable transition, ref DynamicBuffer<EDBInt> variables)
	{
	}
}
