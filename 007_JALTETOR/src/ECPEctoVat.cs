using Il2CppDummyDll;
using BELLENO.Core.Entities;
using UnityEngine;

namespace JALTETOR
{
	// Token: 0x02000E36 RID: 3638
	[Token(Token = "0x2000E36")]
	public class ECPEctoVat : IComponentProxy
	{
		// Token: 0x0600425E RID: 16990 RVA: 0x00007DCAF0 File Offset: 0x007DB4F0
		[Token(Token = "0x600425E")]
		[Address(RVA = "0x7DCAF0", Offset = "0x7DB4F0", VA = "0x1807DCAF0", Slot = "4")]
		public void Add(EntityBuilder entityBuilder)
		{
		}

		// Token: 0x0600425F RID: 16991 RVA: 0x00007DCCA0 File Offset: 0x007DB6A0
		[Token(Token = "0x600425F")]
		[Address(RVA = "0x7DCCA0", Offset = "0x7DB6A0", VA = "0x1807DCCA0", Slot = "5")]
		public void AddType(EntityBuilder entityBuilder)
		{
		}

		// Token: 0x04003DA0 RID: 15776
		[SerializeField]
		[Token(Token = "0x4003DA0")]
		[FieldOffset(Offset = "0x10")]
		private int _maxCharges;
	}
}
