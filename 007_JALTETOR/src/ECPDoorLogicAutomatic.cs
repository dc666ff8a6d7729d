using Il2CppDummyDll;
using BELLENO.Core.Entities;
using UnityEngine;

namespace JALTETOR
{
	// Token: 0x02000E30 RID: 3632
	[Token(Token = "0x2000E30")]
	public class ECPDoorLogicAutomatic : IComponentProxy
	{
		// Token: 0x06004257 RID: 16983 RVA: 0x00007DC700 File Offset: 0x007DB100
		[Token(Token = "0x6004257")]
		[Address(RVA = "0x7DC700", Offset = "0x7DB100", VA = "0x1807DC700", Slot = "4")]
		public void Add(EntityBuilder entityBuilder)
		{
		}

		// Token: 0x06004258 RID: 16984 RVA: 0x00007DC8A0 File Offset: 0x007DB2A0
		[Token(Token = "0x6004258")]
		[Address(RVA = "0x7DC8A0", Offset = "0x7DB2A0", VA = "0x1807DC8A0", Slot = "5")]
		public void AddType(EntityBuilder entityBuilder)
		{
		}

		// Token: 0x04003D88 RID: 15752
		[SerializeField]
		[Token(Token = "0x4003D88")]
		[FieldOffset(Offset = "0x10")]
		private float _detectionRadius;
	}
}
