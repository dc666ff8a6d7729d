using Il2CppDummyDll;
using Unity.Entities;

namespace JALTETOR
{
	// Token: 0x02000E29 RID: 3625
	[Token(Token = "0x2000E29")]
	public class ECCheeseballScoreboard : IComponentData
	{
		// Token: 0x06004242 RID: 16962 RVA: 0x00007D5120 File Offset: 0x007D3B20
		[Token(Token = "0x6004242")]
		[Address(RVA = "0x7D5120", Offset = "0x7D3B20", VA = "0x1807D5120")]
		public void Reset()
		{
		}

		// Token: 0x06004243 RID: 16963 RVA: 0x00007D5150 File Offset: 0x007D3B50
		[Token(Token = "0x6004243")]
		[Address(RVA = "0x7D5150", Offset = "0x7D3B50", VA = "0x1807D5150")]
		public void Score(int teamIndex)
		{
		}

		// Token: 0x04003D82 RID: 15746
		[Token(Token = "0x4003D82")]
		[FieldOffset(Offset = "0x10")]
		public int Score1;

		// Token: 0x04003D83 RID: 15747
		[Token(Token = "0x4003D83")]
		[FieldOffset(Offset = "0x14")]
		public int Score2;

		// Token: 0x04003D84 RID: 15748
		[FieldOffset(Offset = "0x18")]
		[Token(Token = "0x4003D84")]
		public CheeseballScoreboardComponent Component;
	}
}
