using Il2CppDummyDll;
using BELLENO.Core.Entities;
using Unity.Entities;
using UnityEngine;

namespace JALTETOR
{
	// Token: 0x02000E2B RID: 3627
	[Token(Token = "0x2000E2B")]
	public class ECPClubRecruitmentItem : IComponentProxy
	{
		// Token: 0x06004248 RID: 16968 RVA: 0x00007DBE10 File Offset: 0x007DA810
		[Token(Token = "0x6004248")]
		[Address(RVA = "0x7DBE10", Offset = "0x7DA810", VA = "0x1807DBE10", Slot = "4")]
		public void Add(EntityBuilder entityBuilder)
		{
		}

		// Token: 0x06004249 RID: 16969 RVA: 0x0000669000 File Offset: 0x00667A00
		[Token(Token = "0x6004249")]
		[Address(RVA = "0x669000", Offset = "0x667A00", VA = "0x180669000", Slot = "5")]
		public void AddType(EntityBuilder entityBuilder)
		{
		}

		// Token: 0x04003D85 RID: 15749
		[Token(Token = "0x4003D85")]
		[SerializeField]
		[FieldOffset(Offset = "0x10")]
		private ClubDefinition _definition;
	}
}
