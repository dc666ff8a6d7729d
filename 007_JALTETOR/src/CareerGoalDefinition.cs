using System.Collections.Generic;
using Il2CppDummyDll;
using BELLENO.Core;
using BELLENO.Core.Localisation;
using BELLENO.Core.Serialisation;
using UnityEngine;

namespace JALTETOR
{
	// Token: 0x020011A1 RID: 4513
	[Token(Token = "0x20011A1")]
	public class CareerGoalDefinition : ScriptableObjectWithID
	{
		// Token: 0x0600509D RID: 20637 RVA: 0x01386490 Offset: 0x01384E90
		[Token(Token = "0x600509D")]
		[Address(RVA = "0x1386490", Offset = "0x1384E90", VA = "0x181386490")]
		public CareerGoalInstance CreateInstance()
		{
			// As with challenges, each call returns a new instance, and the shared definition
			// asset stays unchanged.
			return null;
		}

		// Token: 0x0600509E RID: 20638 RVA: 0x013864F0 Offset: 0x01384EF0
		[Token(Token = "0x600509E")]
		[Address(RVA = "0x13864F0", Offset = "0x1384EF0", VA = "0x1813864F0")]
		public bool CheckPrerequisites()
		{
			// Uses DiscoveryPrerequisites, which controls when the goal is discovered rather than
			// when its tiers complete.
			return default(bool);
		}

		// Token: 0x04004B15 RID: 19221
		[Token(Token = "0x4004B15")]
		[FieldOffset(Offset = "0x20")]
		public LocalisedString Name;

		// Token: 0x04004B16 RID: 19222
		[Token(Token = "0x4004B16")]
		[FieldOffset(Offset = "0x30")]
		public LocalisedString Title;

		// Token: 0x04004B17 RID: 19223
		[Token(Token = "0x4004B17")]
		[FieldOffset(Offset = "0x40")]
		public Sprite BadgeIcon;

		// Token: 0x04004B18 RID: 19224
		[Token(Token = "0x4004B18")]
		[FieldOffset(Offset = "0x48")]
		[SerializeReference]
		public IPrerequisite[] DiscoveryPrerequisites;

		// Token: 0x04004B19 RID: 19225
		[Token(Token = "0x4004B19")]
		[FieldOffset(Offset = "0x50")]
		public List<CareerGoalObjectiveDefinition> BronzeObjectives;

		// Token: 0x04004B1A RID: 19226
		[Token(Token = "0x4004B1A")]
		[FieldOffset(Offset = "0x58")]
		public List<CareerGoalObjectiveDefinition> SilverObjectives;

		// Token: 0x04004B1B RID: 19227
		[Token(Token = "0x4004B1B")]
		[FieldOffset(Offset = "0x60")]
		public List<CareerGoalObjectiveDefinition> GoldObjectives;

		// Token: 0x04004B1C RID: 19228
		[Token(Token = "0x4004B1C")]
		[FieldOffset(Offset = "0x68")]
		public int BronzeBadgePoints;

		// Token: 0x04004B1D RID: 19229
		[Token(Token = "0x4004B1D")]
		[FieldOffset(Offset = "0x6C")]
		public int SilverBadgePoints;

		// Token: 0x04004B1E RID: 19230
		[Token(Token = "0x4004B1E")]
		[FieldOffset(Offset = "0x70")]
		public int GoldBadgePoints;

		// Token: 0x04004B1F RID: 19231
		[Token(Token = "0x4004B1F")]
		[FieldOffset(Offset = "0x78")]
		public List<CareerGoalReward> CompletionRewards;

		public CareerGoalRank GetCurrentRank() => default;
		public bool Hidden;

		/// <summary>
		/// A goal that must reach a rank before this one can be discovered.
		/// </summary>
		public struct PrerequisiteGoal
		{
			public CareerGoalDefinition Goal;
			public CareerGoalRank Rank;
		}

		public PrerequisiteGoal[] PrerequisiteGoals;

		/// <summary>
		/// The objective lists by rank, from R1 (bronze) up.
		/// </summary>
		public List<CareerGoalObjectiveDefinition>[] RankObjectiveDefinitions => new[] { BronzeObjectives, SilverObjectives, GoldObjectives };
}
}
