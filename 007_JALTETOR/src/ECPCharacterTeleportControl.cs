using Il2CppDummyDll;
using UnityEngine;
using BELLENO.Core.Entities;

namespace JALTETOR
{
	// Token: 0x02000E28 RID: 3624
	[Token(Token = "0x2000E28")]
	public class ECPCharacterTeleportControl : IComponentProxy
	{
		// Token: 0x0600423F RID: 16959 RVA: 0x00007DB960 File Offset: 0x007DA360
		[Token(Token = "0x600423F")]
		[Address(RVA = "0x7DB960", Offset = "0x7DA360", VA = "0x1807DB960", Slot = "4")]
		public void Add(EntityBuilder entityBuilder)
		{
		}

		// Token: 0x06004240 RID: 16960 RVA: 0x00007DB9C0 File Offset: 0x007DA3C0
		[Token(Token = "0x6004240")]
		[Address(RVA = "0x7DB9C0", Offset = "0x7DA3C0", VA = "0x1807DB9C0", Slot = "5")]
		public void AddType(EntityBuilder entityBuilder)
		{
		}

		// Token: 0x04003D81 RID: 15745
		[Token(Token = "0x4003D81")]
		[SerializeField]
		[FieldOffset(Offset = "0x10")]
		private bool TeleportCharacterOnItemPickup;
	}
}
