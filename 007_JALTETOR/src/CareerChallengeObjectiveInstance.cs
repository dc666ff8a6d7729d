using System.Runtime.CompilerServices;
using Il2CppDummyDll;
using BELLENO.Core.Utils;

namespace JALTETOR
{
	// Token: 0x0200119E RID: 4510
	[Token(Token = "0x200119E")]
	public class CareerChallengeObjectiveInstance : Objective
	{
		// Token: 0x17000B80 RID: 2944
		// (set) Token: 0x0600508D RID: 20621 RVA: 0x00B09530 Offset: 0x00B07F30
		[Token(Token = "0x17000B80")]
		public bool Pinned
		{
			// Set-only from outside. The manager reads pinned objectives through its own
			// PinnedObjectives list, so that list and _pinned must be kept in step.
			[Token(Token = "0x600508D")]
			[Address(RVA = "0xB09530", Offset = "0xB07F30", VA = "0x180B09530")]
			[CompilerGenerated]
			set
			{
			}
		}

		// Token: 0x0600508F RID: 20623 RVA: 0x01384130 Offset: 0x01382B30
		[Token(Token = "0x600508F")]
		[Address(RVA = "0x1384130", Offset = "0x1382B30", VA = "0x181384130", Slot = "24")]
		protected override void Complete(ObjectiveCompletion completionType)
		{
		}

		// Token: 0x06005090 RID: 20624 RVA: 0x013841F0 Offset: 0x01382BF0
		[Token(Token = "0x6005090")]
		[Address(RVA = "0x13841F0", Offset = "0x1382BF0", VA = "0x1813841F0", Slot = "17")]
		public override void DisplayDebugLink(DebugWindowManager.DebugWindow window, string prefix = "", string suffix = "")
		{
		}

		// Token: 0x04004B0B RID: 19211
		[Token(Token = "0x4004B0B")]
		[FieldOffset(Offset = "0x88")]
		private readonly CareerChallengeObjectiveDefinition _definition;

		// Token: 0x04004B0C RID: 19212
		[Token(Token = "0x4004B0C")]
		[FieldOffset(Offset = "0x90")]
		[CompilerGenerated]
		private bool _pinned;

		// Token: 0x04004B0D RID: 19213
		[Token(Token = "0x4004B0D")]
		[FieldOffset(Offset = "0x91")]
		private bool _debugFocus;
	}
}
