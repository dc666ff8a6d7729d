using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Il2CppDummyDll;
using BELLENO.Core.Utils;

namespace JALTETOR
{
	// Token: 0x0200119C RID: 4508
	[Token(Token = "0x200119C")]
	public class CareerChallengeInstance : MustCallDestroy
	{
		// Token: 0x17000B7F RID: 2943
		// (get) Token: 0x06005082 RID: 20610 RVA: 0x007E29B0 Offset: 0x007E13B0
		// (set) Token: 0x06005083 RID: 20611 RVA: 0x007E29C0 Offset: 0x007E13C0
		[Token(Token = "0x17000B7F")]
		public CareerChallengeStatus CurrentChallengeStatus
		{
			// Only the instance itself can change this status, through the private setter.
			[Token(Token = "0x6005082")]
			[Address(RVA = "0x7E29B0", Offset = "0x7E13B0", VA = "0x1807E29B0")]
			[CompilerGenerated]
			get
			{
				// Backed by _currentChallengeStatus.
				return default(CareerChallengeStatus);
			}
			// Private so that status changes go through objective completion and claiming the
			// reward, not through outside code.
			[Token(Token = "0x6005083")]
			[Address(RVA = "0x7E29C0", Offset = "0x7E13C0", VA = "0x1807E29C0")]
			[CompilerGenerated]
			private set
			{
			}
		}

		// Token: 0x06005085 RID: 20613 RVA: 0x01382F20 Offset: 0x01381920
		[Token(Token = "0x6005085")]
		[Address(RVA = "0x1382F20", Offset = "0x1381920", VA = "0x181382F20")]
		private void InitObjectives(List<CareerChallengeObjectiveDefinition> objectiveDefinitions)
		{
		}

		// Token: 0x06005086 RID: 20614 RVA: 0x013832B0 Offset: 0x01381CB0
		[Token(Token = "0x6005086")]
		[Address(RVA = "0x13832B0", Offset = "0x1381CB0", VA = "0x1813832B0", Slot = "5")]
		public override void Destroy()
		{
		}

		// Token: 0x06005087 RID: 20615 RVA: 0x01383400 Offset: 0x01381E00
		[Token(Token = "0x6005087")]
		[Address(RVA = "0x1383400", Offset = "0x1381E00", VA = "0x181383400")]
		public void OnObjectiveComplete(Objective objective, ObjectiveCompletion completionType)
		{
		}

		// Token: 0x06005088 RID: 20616 RVA: 0x013835A0 Offset: 0x01381FA0
		[Token(Token = "0x6005088")]
		[Address(RVA = "0x13835A0", Offset = "0x1381FA0", VA = "0x1813835A0")]
		private void OnChallengeComplete()
		{
		}

		// Token: 0x06005089 RID: 20617 RVA: 0x013838A0 Offset: 0x013822A0
		[Token(Token = "0x6005089")]
		[Address(RVA = "0x13838A0", Offset = "0x13822A0", VA = "0x1813838A0")]
		public void ClaimReward()
		{
		}

		// Token: 0x0600508A RID: 20618 RVA: 0x01383B50 Offset: 0x01382550
		[Token(Token = "0x600508A")]
		[Address(RVA = "0x1383B50", Offset = "0x1382550", VA = "0x181383B50")]
		public void DisplayDebugInfo(DebugWindowManager.DebugWindow window)
		{
		}

		// Token: 0x04004B06 RID: 19206
		[Token(Token = "0x4004B06")]
		[FieldOffset(Offset = "0x18")]
		public readonly CareerChallengeDefinition Definition;

		// Token: 0x04004B07 RID: 19207
		[Token(Token = "0x4004B07")]
		[FieldOffset(Offset = "0x20")]
		[CompilerGenerated]
		private CareerChallengeStatus _currentChallengeStatus;

		// Token: 0x04004B08 RID: 19208
		[Token(Token = "0x4004B08")]
		[FieldOffset(Offset = "0x28")]
		public readonly List<CareerChallengeObjectiveInstance> Objectives;

		// Token: 0x04004B09 RID: 19209
		[Token(Token = "0x4004B09")]
		[FieldOffset(Offset = "0x30")]
		public DateTime StartDateTime;
	}
}
