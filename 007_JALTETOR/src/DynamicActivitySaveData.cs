using Il2CppDummyDll;
using JALTETOR;
using BELLENO.Core.Serialisation;

namespace JALTETOR
{
	// Token: 0x020017EB RID: 6123
	[Token(Token = "0x20017EB")]
	public struct DynamicActivitySaveData
	{
		// Token: 0x04006165 RID: 24933
		[Token(Token = "0x4006165")]
		[FieldOffset(Offset = "0x0")]
		public int ID;

		// Token: 0x04006166 RID: 24934
		[Token(Token = "0x4006166")]
		[FieldOffset(Offset = "0x4")]
		public int OwnerID;

		// Token: 0x04006167 RID: 24935
		[Token(Token = "0x4006167")]
		[FieldOffset(Offset = "0x8")]
		public int DefinitionID;
	}
}
