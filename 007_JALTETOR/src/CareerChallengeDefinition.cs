using System.Collections.Generic;
using Il2CppDummyDll;
using BELLENO.Core;
using BELLENO.Core.Localisation;
using BELLENO.Core.Serialisation;
using UnityEngine;

namespace JALTETOR
{
	// Token: 0x0200119A RID: 4506
	[Token(Token = "0x200119A")]
	public class CareerChallengeDefinition : ScriptableObjectWithID
	{
		// Token: 0x0600507F RID: 20607 RVA: 0x01382B40 Offset: 0x01381540
		[Token(Token = "0x600507F")]
		[Address(RVA = "0x1382B40", Offset = "0x1381540", VA = "0x181382B40")]
		public CareerChallengeInstance CreateInstance()
		{
			// Each call returns a new runtime instance. The definition asset is shared, so per-run
			// state must live on the instance and never on this asset.
			return null;
		}

		// Token: 0x06005080 RID: 20608 RVA: 0x01382CE0 Offset: 0x013816E0
		[Token(Token = "0x6005080")]
		[Address(RVA = "0x1382CE0", Offset = "0x13816E0", VA = "0x181382CE0")]
		public bool CheckPrerequisites()
		{
			// Checks the Prerequisites array. With [SerializeReference], array entries can be null
			// or of mixed concrete types.
			return default(bool);
		}

		// Token: 0x04004AFB RID: 19195
		[Token(Token = "0x4004AFB")]
		[FieldOffset(Offset = "0x20")]
		public LocalisedString Name;

		// Token: 0x04004AFC RID: 19196
		[Token(Token = "0x4004AFC")]
		[FieldOffset(Offset = "0x30")]
		public LocalisedString Title;

		// Token: 0x04004AFD RID: 19197
		[Token(Token = "0x4004AFD")]
		[FieldOffset(Offset = "0x40")]
		public Sprite Icon;

		// Token: 0x04004AFE RID: 19198
		[Token(Token = "0x4004AFE")]
		[FieldOffset(Offset = "0x48")]
		public int ChallengeTimeLimitHours;

		// Token: 0x04004AFF RID: 19199
		[Token(Token = "0x4004AFF")]
		[FieldOffset(Offset = "0x50")]
		[SerializeReference]
		public IPrerequisite[] Prerequisites;

		// Token: 0x04004B00 RID: 19200
		[Token(Token = "0x4004B00")]
		[FieldOffset(Offset = "0x58")]
		public List<CareerChallengeObjectiveDefinition> Objectives;

		// Token: 0x04004B01 RID: 19201
		[Token(Token = "0x4004B01")]
		[FieldOffset(Offset = "0x60")]
		public List<RewardContainer> CompletionRewards;
	}
}
