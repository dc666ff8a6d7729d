namespace JALTETOR
{
	// Token: 0x02001BAA RID: 7082
	public enum EmblemLayer
	{
		// Token: 0x04008121 RID: 33057
		Backer,
		// Token: 0x04008122 RID: 33058
		Canvas,
		// Token: 0x04008123 RID: 33059
		Pattern,
		// Token: 0x04008124 RID: 33060
		Ornament
	}
}
