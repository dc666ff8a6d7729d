/*
 * Runs EDBTaskGetItemCharacterInteractingWith tasks as a system derived from ESExecuteTask. It
 * keeps an entity query and a profiler marker as instance state. It also marks itself with
 * ISystemPauseWithGame.
 */
using Unity.Entities;
using Unity.Profiling;
using BELLENO.Core.GOOSE;
using BELLENO.Core.Entities;
using BELLENO.Core;

namespace JALTETOR
{
	[Il2CppDummyDll.TokenAttribute(Token = "0x20003E1")]
	public class ESExecuteTaskGetItemCharacterInteractingWith : ESExecuteTask<EDBTaskGetItemCharacterInteractingWith>, ISystemPauseWithGame
	{
		/// <summary>
		/// Query used to find entities carrying this task's data.
		/// </summary>
		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x20"), Il2CppDummyDll.TokenAttribute(Token = "0x4000F68")]
		private EntityQuery taskQuery;

		[Il2CppDummyDll.FieldOffsetAttribute(Offset = "0x30"), Il2CppDummyDll.TokenAttribute(Token = "0x4000F69")]
		private ProfilerMarker profilerMarker;

		[Il2CppDummyDll.AddressAttribute(RVA = "0x016B27F0", Offset = "0x16B11F0", VA = "0x1816b27f0", Slot = "18"), Il2CppDummyDll.TokenAttribute(Token = "0x6000BF8")]
		protected override void UpdateAll()
		{
		}

		/// <summary>
		/// Static method whose data comes only from its arguments: the task and graph are
		/// read-only, while the transition and control record are passed by ref so any change
		/// reaches the caller's storage.
		/// </summary>
		[Il2CppDummyDll.AddressAttribute(RVA = "0x016B2A70", Offset = "0x16B1470", VA = "0x1816b2a70"), Il2CppDummyDll.TokenAttribute(Token = "0x6000BF9")]
		private static void Start(Entity graphEntity, in ECGraph ecGraph, ref TransitionBlittable transition, in EDBTaskGetItemCharacterInteractingWith task, ref EDBControlTask control)
		{
		}
	}
}
