namespace JALTETOR
{
	// Token: 0x02000B31 RID: 2865
	public enum ETreatmentOutcome
	{
		// Token: 0x04002F2A RID: 12074
		Unknown,
		// Token: 0x04002F2B RID: 12075
		Cured,
		// Token: 0x04002F2C RID: 12076
		Failed
	}
}
