using Il2CppDummyDll;
using BELLENO.Core.Entities;

namespace JALTETOR
{
	// Token: 0x02000E2C RID: 3628
	[Token(Token = "0x2000E2C")]
	public class ECPDeluxClinicMachine : IComponentProxy
	{
		// Token: 0x0600424B RID: 16971 RVA: 0x00007DC150 File Offset: 0x007DAB50
		[Token(Token = "0x600424B")]
		[Address(RVA = "0x7DC150", Offset = "0x7DAB50", VA = "0x1807DC150", Slot = "4")]
		public void Add(EntityBuilder entityBuilder)
		{
		}

		// Token: 0x0600424C RID: 16972 RVA: 0x00007DC1A0 File Offset: 0x007DABA0
		[Token(Token = "0x600424C")]
		[Address(RVA = "0x7DC1A0", Offset = "0x7DABA0", VA = "0x1807DC1A0", Slot = "5")]
		public void AddType(EntityBuilder entityBuilder)
		{
		}
	}
}
