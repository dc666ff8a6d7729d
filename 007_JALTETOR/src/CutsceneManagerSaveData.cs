using Il2CppDummyDll;

namespace JALTETOR
{
	// Token: 0x020017F6 RID: 6134
	[Token(Token = "0x20017F6")]
	public struct CutsceneManagerSaveData
	{
		// Token: 0x04006194 RID: 24980
		[Token(Token = "0x4006194")]
		[FieldOffset(Offset = "0x0")]
		public bool HasPlayedIntro;
	}
}
