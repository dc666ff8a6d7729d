using System;

namespace JALTETOR
{
	// Token: 0x02000A7D RID: 2685
	public enum EVariantType
	{
		// Token: 0x04002B85 RID: 11141
		None,
		// Token: 0x04002B86 RID: 11142
		Customisation,
		// Token: 0x04002B87 RID: 11143
		Random,
		Model,
		NavigationDot
	}
}
