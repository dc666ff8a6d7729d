using System;
using Il2CppDummyDll;
using Unity.Entities;

namespace JALTETOR
{
	// Token: 0x02000E31 RID: 3633
	[Token(Token = "0x2000E31")]
	public struct ECEctoVat : IComponentData
	{
		// Token: 0x17000974 RID: 2420
		// (get) Token: 0x0600425A RID: 16986 RVA: 0x00007D52A0 File Offset: 0x007D3CA0
		[Token(Token = "0x17000974")]
		public int TotalCharges
		{
			// TotalCharges takes no argument, so it cannot select a single EChargeType. Read the
			// per-type fields or GetCharges for one type.
			[Token(Token = "0x600425A")]
			[Address(RVA = "0x7D52A0", Offset = "0x7D3CA0", VA = "0x1807D52A0")]
			get
			{
				// As written this getter returns zero for every vat, whatever HealthCharges,
				// EnergyCharges, DrinkCharges, FoodCharges and HygieneCharges hold, so a caller
				// comparing it with MaxCharges always sees an empty vat.
				return 0;
			}
		}

		// Token: 0x17000975 RID: 2421
		// (get) Token: 0x0600425B RID: 16987 RVA: 0x00007D52B0 File Offset: 0x007D3CB0
		[Token(Token = "0x17000975")]
		public bool IsFull
		{
			[Token(Token = "0x600425B")]
			[Address(RVA = "0x7D52B0", Offset = "0x7D3CB0", VA = "0x1807D52B0")]
			get
			{
				// This getter yields false for any field values, so callers gating refills on
				// IsFull never see a full vat, even when each charge count equals MaxCharges.
				return default(bool);
			}
		}

		// Token: 0x0600425C RID: 16988 RVA: 0x00007D52D0 File Offset: 0x007D3CD0
		[Token(Token = "0x600425C")]
		[Address(RVA = "0x7D52D0", Offset = "0x7D3CD0", VA = "0x1807D52D0")]
		public int GetCharges(ECEctoVat.EChargeType chargeType)
		{
			// Every EChargeType, including Random, reads as zero charges here. Callers cannot tell
			// a drained type from a stocked one through this method.
			return 0;
		}

		// Token: 0x0600425D RID: 16989 RVA: 0x00007D53B0 File Offset: 0x007D3DB0
		[Token(Token = "0x600425D")]
		[Address(RVA = "0x7D53B0", Offset = "0x7D3DB0", VA = "0x1807D53B0")]
		public void ModifyCharges(ECEctoVat.EChargeType chargeType, int amount)
		{
		}

		// Token: 0x04003D89 RID: 15753
		[Token(Token = "0x4003D89")]
		[FieldOffset(Offset = "0x0")]
		public int HealthCharges;

		// Token: 0x04003D8A RID: 15754
		[Token(Token = "0x4003D8A")]
		[FieldOffset(Offset = "0x4")]
		public int EnergyCharges;

		// Token: 0x04003D8B RID: 15755
		[Token(Token = "0x4003D8B")]
		[FieldOffset(Offset = "0x8")]
		public int DrinkCharges;

		// Token: 0x04003D8C RID: 15756
		[Token(Token = "0x4003D8C")]
		[FieldOffset(Offset = "0xC")]
		public int FoodCharges;

		// Token: 0x04003D8D RID: 15757
		[Token(Token = "0x4003D8D")]
		[FieldOffset(Offset = "0x10")]
		public int HygieneCharges;

		// Token: 0x04003D8E RID: 15758
		[Token(Token = "0x4003D8E")]
		[FieldOffset(Offset = "0x14")]
		public int MaxCharges;

		// Token: 0x02000E32 RID: 3634
		[Token(Token = "0x2000E32")]
		public enum EChargeType
		{
			// Token: 0x04003D90 RID: 15760
			[Token(Token = "0x4003D90")]
			Health,
			// Token: 0x04003D91 RID: 15761
			[Token(Token = "0x4003D91")]
			Energy,
			// Token: 0x04003D92 RID: 15762
			[Token(Token = "0x4003D92")]
			Drink,
			// Token: 0x04003D93 RID: 15763
			[Token(Token = "0x4003D93")]
			Food,
			// Token: 0x04003D94 RID: 15764
			[Token(Token = "0x4003D94")]
			Hygiene,
			// Token: 0x04003D95 RID: 15765
			[Token(Token = "0x4003D95")]
			Random
		}
	}
}
