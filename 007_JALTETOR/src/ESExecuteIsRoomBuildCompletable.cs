/*
 * Executes EDBTaskIsRoomBuildCompletable tasks through the ESExecuteTask base class. UpdateAll
 * overrides the base hook, Start takes a control task, and Tick takes a task, its control and a
 * transition by reference so results can be written back to the caller.
 */
using Il2CppDummyDll;
using BELLENO.Core.GOOSE;
using Unity.Collections;
using Unity.Collections.LowLevel.Unsafe;
using Unity.Entities;
using Unity.Entities.CodeGeneratedJobForEach;
using Unity.Jobs;
using Unity.Profiling;
using UnityEngine;

namespace JALTETOR;

[Token(Token = "0x20004E1")]
public class ESExecuteIsRoomBuildCompletable : ESExecuteTask<EDBTaskIsRoomBuildCompletable>
{
	[FieldOffset(Offset = "0x20")]
	[Token(Token = "0x4001351")]
	private EntityQuery taskQuery;

	/// <summary>
	/// A ProfilerMarker labels a timed section in Unity's profiler.
	/// </summary>
	[Token(Token = "0x4001352")]
	[FieldOffset(Offset = "0x30")]
	private ProfilerMarker updateMarker;

	[Address(RVA = "0xEF3460", Offset = "0xEF1E60", VA = "0x180EF3460", Slot = "18")]
	[Token(Token = "0x6000F91")]
	protected override void UpdateAll()
	{
	}

	[Token(Token = "0x6000F92")]
	[Address(RVA = "0xEF3740", Offset = "0xEF2140", VA = "0x180EF3740")]
	private void Start(ref EDBControlTask control)
	{
	}

	/// <summary>
	/// Because transition is a ref parameter, Tick can report the chosen transition through it.
	/// </summary>
	[Address(RVA = "0xEF3750", Offset = "0xEF2150", VA = "0x180EF3750")]
	[Token(Token = "0x6000F93")]
	private void Tick(ref EDBTaskIsRoomBuildCompletable task, ref EDBControlTask control, ref TransitionBlittable transition)
	{
	}
}
