namespace JALTETOR
{
	// Token: 0x02000E38 RID: 3640
	public struct FlammableSaveData
	{
		// Token: 0x04003DA4 RID: 15780
		public int ItemID;

		// Token: 0x04003DA5 RID: 15781
		public bool IsBurning;

		// Token: 0x04003DA6 RID: 15782
		public CharacterAttributeValueSaveData Level;
	}
}
