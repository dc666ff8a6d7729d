namespace JALTETOR
{
	// Token: 0x02000E33 RID: 3635
	public struct EctoVatSaveData
	{
		// Token: 0x04003D96 RID: 15766
		public int ItemID;

		// Token: 0x04003D97 RID: 15767
		public int HealthCharges;

		// Token: 0x04003D98 RID: 15768
		public int EnergyCharges;

		// Token: 0x04003D99 RID: 15769
		public int DrinkCharges;

		// Token: 0x04003D9A RID: 15770
		public int FoodCharges;

		// Token: 0x04003D9B RID: 15771
		public int HygieneCharges;

		// Token: 0x04003D9C RID: 15772
		public int MaxCharges;
	}
}
