using Il2CppDummyDll;
using BELLENO.Core.Entities;
using Unity.Entities;
using UnityEngine;

namespace JALTETOR
{
	// Token: 0x02000E2D RID: 3629
	[Token(Token = "0x2000E2D")]
	public class ECPDepartureMethod : IComponentProxy
	{
		// Token: 0x0600424E RID: 16974 RVA: 0x00007DC2B0 File Offset: 0x007DACB0
		[Token(Token = "0x600424E")]
		[Address(RVA = "0x7DC2B0", Offset = "0x7DACB0", VA = "0x1807DC2B0", Slot = "4")]
		public void Add(EntityBuilder entityBuilder)
		{
		}

		// Token: 0x0600424F RID: 16975 RVA: 0x0000669000 File Offset: 0x00667A00
		[Token(Token = "0x600424F")]
		[Address(RVA = "0x669000", Offset = "0x667A00", VA = "0x180669000", Slot = "5")]
		public void AddType(EntityBuilder entityBuilder)
		{
		}

		// Token: 0x04003D86 RID: 15750
		[Token(Token = "0x4003D86")]
		[SerializeReference]
		[FieldOffset(Offset = "0x10")]
		private DepartureMethodDefinition[] _departureMethods;
	}
}
