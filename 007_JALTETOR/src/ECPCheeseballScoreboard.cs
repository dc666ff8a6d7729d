using System;
using Il2CppDummyDll;
using BELLENO.Core.Entities;
using Unity.Entities;
using Object = UnityEngine.Object;

namespace JALTETOR
{
	// Token: 0x02000E2A RID: 3626
	[Token(Token = "0x2000E2A")]
	public class ECPCheeseballScoreboard : IComponentProxy
	{
		// Token: 0x06004245 RID: 16965 RVA: 0x00007DBAD0 File Offset: 0x007DA4D0
		[Token(Token = "0x6004245")]
		[Address(RVA = "0x7DBAD0", Offset = "0x7DA4D0", VA = "0x1807DBAD0", Slot = "4")]
		public void Add(EntityBuilder entityBuilder)
		{
		}

		// Token: 0x06004246 RID: 16966 RVA: 0x00007DBCB0 File Offset: 0x007DA6B0
		[Token(Token = "0x6004246")]
		[Address(RVA = "0x7DBCB0", Offset = "0x7DA6B0", VA = "0x1807DBCB0", Slot = "5")]
		public void AddType(EntityBuilder entityBuilder)
		{
		}
	}
}
