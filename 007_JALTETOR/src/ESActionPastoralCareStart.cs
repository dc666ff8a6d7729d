/*
 * Declares a start system for pastoral care, built on ESActionStartSystem and also implementing
 * ISystemDebugPauseWithGame, whose Update override and constructor have empty bodies, so no
 * commands are queued.
 */
using Il2CppDummyDll;
using BELLENO.Core;
using Unity.Entities;

namespace JALTETOR
{
	[Token(Token = "0x200014B")]
	public class ESActionPastoralCareStart : ESActionStartSystem, ISystemDebugPauseWithGame
	{
		[Token(Token = "0x60003F4")]
		[Address(RVA = "0x18D0550", Offset = "0x18CEF50", VA = "0x1818D0550", Slot = "14")]
		protected override void Update(EntityCommandBuffer ecb)
		{

		}

		[Token(Token = "0x60003F5")]
		[Address(RVA = "0x669000", Offset = "0x667A00", VA = "0x180669000")]
		public ESActionPastoralCareStart()
		{

		}
	}
}
