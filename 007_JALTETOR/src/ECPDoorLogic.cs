using Il2CppDummyDll;
using BELLENO.Core.Entities;
using UnityEngine;

namespace JALTETOR
{
	// Token: 0x02000E2F RID: 3631
	[Token(Token = "0x2000E2F")]
	public class ECPDoorLogic : IComponentProxy
	{
		// Token: 0x06004254 RID: 16980 RVA: 0x00007DC580 File Offset: 0x007DAF80
		[Token(Token = "0x6004254")]
		[Address(RVA = "0x7DC580", Offset = "0x7DAF80", VA = "0x1807DC580", Slot = "4")]
		public void Add(EntityBuilder entityBuilder)
		{
		}

		// Token: 0x06004255 RID: 16981 RVA: 0x00007DC5F0 File Offset: 0x007DAFF0
		[Token(Token = "0x6004255")]
		[Address(RVA = "0x7DC5F0", Offset = "0x7DAFF0", VA = "0x1807DC5F0", Slot = "5")]
		public void AddType(EntityBuilder entityBuilder)
		{
		}

		// Token: 0x04003D87 RID: 15751
		[Token(Token = "0x4003D87")]
		[SerializeField]
		[FieldOffset(Offset = "0x10")]
		private float _detectionRadius;
	}
}
