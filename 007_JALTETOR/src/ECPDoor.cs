using Il2CppDummyDll;
using BELLENO.Core.Entities;

namespace JALTETOR
{
	// Token: 0x02000E2E RID: 3630
	[Token(Token = "0x2000E2E")]
	public class ECPDoor : IComponentProxy
	{
		// Token: 0x06004251 RID: 16977 RVA: 0x00007DC420 File Offset: 0x007DAE20
		[Token(Token = "0x6004251")]
		[Address(RVA = "0x7DC420", Offset = "0x7DAE20", VA = "0x1807DC420", Slot = "4")]
		public void Add(EntityBuilder entityBuilder)
		{
		}

		// Token: 0x06004252 RID: 16978 RVA: 0x00007DC470 File Offset: 0x007DAE70
		[Token(Token = "0x6004252")]
		[Address(RVA = "0x7DC470", Offset = "0x7DAE70", VA = "0x1807DC470", Slot = "5")]
		public void AddType(EntityBuilder entityBuilder)
		{
		}
	}
}
