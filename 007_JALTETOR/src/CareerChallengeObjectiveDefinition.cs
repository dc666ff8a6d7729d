using System.Runtime.InteropServices;
using Il2CppDummyDll;
using BELLENO.Core.Localisation;

namespace JALTETOR
{
	// Token: 0x0200119D RID: 4509
	[Token(Token = "0x200119D")]
	public class CareerChallengeObjectiveDefinition : ObjectiveDefinition
	{
		// Token: 0x0600508B RID: 20619 RVA: 0x01383FC0 Offset: 0x013829C0
		[Token(Token = "0x600508B")]
		[Address(RVA = "0x1383FC0", Offset = "0x13829C0", VA = "0x181383FC0")]
		public CareerChallengeObjectiveInstance CreateInstance([Optional] int? savedID)
		{
			// savedID is optional. Pass the stored ID when restoring from a save so the objective
			// keeps its identity, and leave it null for a fresh instance.
			return null;
		}

		// Token: 0x0600508C RID: 20620 RVA: 0x00A0A710 Offset: 0x00A09110
		[Token(Token = "0x600508C")]
		[Address(RVA = "0xA0A710", Offset = "0xA09110", VA = "0x180A0A710")]
		public CareerChallengeObjectiveDefinition()
		{
		}

		// Token: 0x04004B0A RID: 19210
		[Token(Token = "0x4004B0A")]
		[Il2CppDummyDll.FieldOffset(Offset = "0xA0")]
		public LocalisedString Title;
	}
}
