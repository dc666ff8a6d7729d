namespace JALTETOR
{
	// Token: 0x02000E35 RID: 3637
	public struct EctoChargesSaveData
	{
		// Token: 0x04003D9E RID: 15774
		public int CharacterID;

		// Token: 0x04003D9F RID: 15775
		public int Charges;
	}
}
