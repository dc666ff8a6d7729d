namespace JALTETOR
{
	// Token: 0x02000A7C RID: 2684
	public enum EUpdateItemVisualMode
	{
		// Token: 0x04002B82 RID: 11138
		Snap,
		// Token: 0x04002B83 RID: 11139
		Interpolate
	}
}
