using System;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Il2CppDummyDll;
using BELLENO.Core.Utils;

namespace JALTETOR
{
	// Token: 0x0200119F RID: 4511
	[Token(Token = "0x200119F")]
	public class CareerChallengesManager : MustCallDestroy
	{
		// Token: 0x17000B81 RID: 2945
		// (get) Token: 0x06005091 RID: 20625 RVA: 0x007DF7E0 Offset: 0x007DE1E0
		[Token(Token = "0x17000B81")]
		public CareerChallengeInstance[] ActiveChallenges
		{
			// Fixed-size array, readonly once assigned. Slots are refreshed in place rather than
			// the array being replaced.
			[Token(Token = "0x6005091")]
			[Address(RVA = "0x7DF7E0", Offset = "0x7DE1E0", VA = "0x1807DF7E0")]
			[CompilerGenerated]
			get
			{
				// Callers get the live array, so writes to its elements change the manager's
				// state.
				return null;
			}
		}

		// Token: 0x17000B82 RID: 2946
		// (get) Token: 0x06005092 RID: 20626 RVA: 0x007B6DF0 Offset: 0x007B57F0
		[Token(Token = "0x17000B82")]
		public List<CareerChallengeObjectiveInstance> PinnedObjectives
		{
			// The list reference is readonly, but its contents change as objectives are pinned and
			// unpinned.
			[Token(Token = "0x6005092")]
			[Address(RVA = "0x7B6DF0", Offset = "0x7B57F0", VA = "0x1807B6DF0")]
			[CompilerGenerated]
			get
			{
				// Changes to pinned objectives should be flagged through _objectivesDirty so they
				// are picked up on the next OnUpdate.
				return null;
			}
		}

		// Token: 0x06005094 RID: 20628 RVA: 0x013851D0 Offset: 0x01383BD0
		[Token(Token = "0x6005094")]
		[Address(RVA = "0x13851D0", Offset = "0x1383BD0", VA = "0x1813851D0", Slot = "5")]
		public override void Destroy()
		{
		}

		// Token: 0x06005095 RID: 20629 RVA: 0x013854A0 Offset: 0x01383EA0
		[Token(Token = "0x6005095")]
		[Address(RVA = "0x13854A0", Offset = "0x1383EA0", VA = "0x1813854A0")]
		public void RefreshActiveChallenges(DateTime currentDateTime)
		{
		}

		// Token: 0x06005096 RID: 20630 RVA: 0x01385930 Offset: 0x01384330
		[Token(Token = "0x6005096")]
		[Address(RVA = "0x1385930", Offset = "0x1384330", VA = "0x181385930")]
		private CareerChallengeDefinition FindNewChallenge()
		{
			// Picks a definition for an empty slot using randomStream. Seeding that stream fixes
			// which challenges are chosen.
			return null;
		}

		// Token: 0x06005097 RID: 20631 RVA: 0x01385A70 Offset: 0x01384470
		[Token(Token = "0x6005097")]
		[Address(RVA = "0x1385A70", Offset = "0x1384470", VA = "0x181385A70")]
		public void PostLevelLoad()
		{
		}

		// Token: 0x06005098 RID: 20632 RVA: 0x01385B10 Offset: 0x01384510
		[Token(Token = "0x6005098")]
		[Address(RVA = "0x1385B10", Offset = "0x1384510", VA = "0x181385B10")]
		private void InitActiveObjectives()
		{
		}

		// Token: 0x06005099 RID: 20633 RVA: 0x01385D10 Offset: 0x01384710
		[Token(Token = "0x6005099")]
		[Address(RVA = "0x1385D10", Offset = "0x1384710", VA = "0x181385D10")]
		public void OnScenarioEnded()
		{
		}

		// Token: 0x0600509A RID: 20634 RVA: 0x01385DB0 Offset: 0x013847B0
		[Token(Token = "0x600509A")]
		[Address(RVA = "0x1385DB0", Offset = "0x13847B0", VA = "0x181385DB0")]
		private void TerminateActiveObjectives()
		{
		}

		// Token: 0x0600509B RID: 20635 RVA: 0x01385F40 Offset: 0x01384940
		[Token(Token = "0x600509B")]
		[Address(RVA = "0x1385F40", Offset = "0x1384940", VA = "0x181385F40")]
		public void OnUpdate()
		{
		}

		// Token: 0x0600509C RID: 20636 RVA: 0x01386030 Offset: 0x01384A30
		[Token(Token = "0x600509C")]
		[Address(RVA = "0x1386030", Offset = "0x1384A30", VA = "0x181386030")]
		private void OnDisplayDebugInfo(DebugWindowManager.DebugWindow window)
		{
		}

		// Token: 0x04004B0E RID: 19214
		[Token(Token = "0x4004B0E")]
		[FieldOffset(Offset = "0x18")]
		[CompilerGenerated]
		private readonly CareerChallengeInstance[] _activeChallenges;

		// Token: 0x04004B0F RID: 19215
		[Token(Token = "0x4004B0F")]
		[FieldOffset(Offset = "0x20")]
		private bool _objectivesDirty;

		// Token: 0x04004B10 RID: 19216
		[Token(Token = "0x4004B10")]
		[FieldOffset(Offset = "0x28")]
		[CompilerGenerated]
		private readonly List<CareerChallengeObjectiveInstance> _pinnedObjectives;

		// Token: 0x04004B11 RID: 19217
		[Token(Token = "0x4004B11")]
		[FieldOffset(Offset = "0x30")]
		private CareerChallengesSettings _settings;

		// Token: 0x04004B12 RID: 19218
		[Token(Token = "0x4004B12")]
		[FieldOffset(Offset = "0x38")]
		private Random randomStream;
	}
}
