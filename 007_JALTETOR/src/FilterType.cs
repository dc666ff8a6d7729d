namespace JALTETOR
{
	// Token: 0x020003CF RID: 975
	public enum FilterType
	{
		// Token: 0x04000F24 RID: 3876
		StaticName,
		// Token: 0x04000F25 RID: 3877
		ItemFromInteraction
	}
}
