/*
 * Declares the per-frame system for the pastoral-care action, holding lookups for graphs, graph
 * completion and pastoral-care info. OnCreate, Update and the constructor have empty bodies, so
 * the lookups keep their default values and Update records nothing on the command buffer.
 * HasResultChanged returns false for any input.
 */
using Il2CppDummyDll;
using BELLENO.Core;
using BELLENO.Core.GOOSE;
using Unity.Entities;
using InAttribute = System.Runtime.InteropServices.InAttribute;

namespace JALTETOR
{
	[Token(Token = "0x2000150")]
	public class ESActionPastoralCareUpdate : ESActionUpdateSystem, ISystemDebugPauseWithGame
	{
		/// <summary>
		/// OnCreate does not assign this or the next two lookups, so all three stay at their
		/// default values.
		/// </summary>
		[Token(Token = "0x4000566")]
		[FieldOffset(Offset = "0x20")]
		private ComponentDataFromEntity<ECGraph> _cfeGraphs;

		[Token(Token = "0x4000567")]
		[FieldOffset(Offset = "0x48")]
		private ComponentDataFromEntity<ECGraphComplete> _cfeGraphCompletes;

		[Token(Token = "0x4000568")]
		[FieldOffset(Offset = "0x70")]
		private ComponentDataFromEntity<ECPastoralCareInfo> _cfePastoralCareInfos;

		[Token(Token = "0x6000400")]
		[Address(RVA = "0x18D0B50", Offset = "0x18CF550", VA = "0x1818D0B50", Slot = "5")]
		protected override void OnCreate()
		{

		}

		[Token(Token = "0x6000401")]
		[Address(RVA = "0x18D0C60", Offset = "0x18CF660", VA = "0x1818D0C60", Slot = "14")]
		protected override void Update(EntityCommandBuffer ecb)
		{

		}

		/// <summary>
		/// Always returns false; actionData comes by ref marked In, and the lookup by plain ref,
		/// yet neither is read.
		/// </summary>
		[Token(Token = "0x6000402")]
		[Address(RVA = "0x18D10F0", Offset = "0x18CFAF0", VA = "0x1818D10F0")]
		private static bool HasResultChanged(Entity characterEntity, [In] ref ECActionPastoralCare actionData, ref Unity.Entities.ComponentDataFromEntity<ECPastoralCareInfo> pastoralCareInfos)
		{
			return default(bool);
		}

		[Token(Token = "0x6000403")]
		[Address(RVA = "0x669000", Offset = "0x667A00", VA = "0x180669000")]
		public ESActionPastoralCareUpdate()
		{

		}
	}
}
