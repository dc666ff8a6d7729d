using System;
using Il2CppDummyDll;
using BELLENO.Core.Serialisation;

namespace JALTETOR
{
	// Token: 0x020009E9 RID: 2537
	[Token(Token = "0x20009E9")]
	[Serializable]
	public struct CourseOverride
	{
		// Token: 0x0400274B RID: 10059
		[Token(Token = "0x400274B")]
		[FieldOffset(Offset = "0x0")]
		public int Course;

		// Token: 0x0400274C RID: 10060
		[Token(Token = "0x400274C")]
		[FieldOffset(Offset = "0x4")]
		public int Override;
	}
}
