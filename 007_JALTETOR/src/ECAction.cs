/*
 * Component describing one action a character may take: the character and graph entities, the
 * action type, its scoring values, its timing and its failure cooldown. ActionExtensions and
 * EDBAction work with entities that carry it. Failed and End are instance methods on the struct,
 * so a changed component has to be written back to its entity. ResetFailed and the two ResetTimer
 * variants take an entity instead.
 */
using Unity.Entities;

namespace JALTETOR
{
    [Il2CppDummyDll.Token(Token = "0x2000D79")]
    public partial struct ECAction : IComponentData
	{
		[Il2CppDummyDll.Token(Token = "0x4003ABD")]
		[Il2CppDummyDll.FieldOffset(Offset = "0x0")]
		public Entity CharacterEntity;

		/// <summary>
		/// Graph entity read and set by the ActionExtensions methods.
		/// </summary>
		[Il2CppDummyDll.Token(Token = "0x4003ABE")]
		[Il2CppDummyDll.FieldOffset(Offset = "0x8")]
		public Entity GraphEntity;

		[Il2CppDummyDll.Token(Token = "0x4003ABF")]
		[Il2CppDummyDll.FieldOffset(Offset = "0x10")]
		public ActionType Type;

		[Il2CppDummyDll.Token(Token = "0x4003AC0")]
		[Il2CppDummyDll.FieldOffset(Offset = "0x14")]
		public float Score;

		[Il2CppDummyDll.Token(Token = "0x4003AC1")]
		[Il2CppDummyDll.FieldOffset(Offset = "0x18")]
		public float ScoreMultiplier;

		[Il2CppDummyDll.Token(Token = "0x4003AC2")]
		[Il2CppDummyDll.FieldOffset(Offset = "0x1C")]
		public float TickRate;

		[Il2CppDummyDll.Token(Token = "0x4003AC3")]
		[Il2CppDummyDll.FieldOffset(Offset = "0x20")]
		public float LastTimeChecked;

		[Il2CppDummyDll.Token(Token = "0x4003AC4")]
		[Il2CppDummyDll.FieldOffset(Offset = "0x24")]
		public bool IsCurrentResult;

		[Il2CppDummyDll.Token(Token = "0x4003AC5")]
		[Il2CppDummyDll.FieldOffset(Offset = "0x25")]
		public bool AllowInSummerBreak;

		[Il2CppDummyDll.Token(Token = "0x4003AC6")]
		[Il2CppDummyDll.FieldOffset(Offset = "0x28")]
		public float FailedCooldown;

		[Il2CppDummyDll.Token(Token = "0x4003AC7")]
		[Il2CppDummyDll.FieldOffset(Offset = "0x2C")]
		public float FailedCooldownTime;

		/// <summary>
		/// The entity the action is aimed at.
		/// </summary>
		public Entity Target;
		/// <summary>
		/// The ID of the graph the action runs (in the level's graph database).
		/// </summary>
		public int ActionGraph;

		/// <summary>
		/// The score and desire of the last evaluation; a negative score means not scored yet.
		/// </summary>
		public float LastScore;

		/// <summary>
		/// Set together with LastScore.
		/// </summary>
		public float LastScoreDesire;

		public float LastConsideredTotalTime;

		/// <summary>
		/// Flag for an action that has not yet been considered, kept apart from the LastScore sign
		/// rule.
		/// </summary>
		public bool HasNeverBeenConsidered;

		public int MasterPlanIntention;

		/// <summary>
		/// Active holds the priority that ClubManager.WritePriority writes.
		/// </summary>
		public ActionTime Time;

		/// <summary>
		/// Nested value type, so copying an ECAction also copies its Time.
		/// </summary>
		public struct ActionTime
		{
			public uint Active;
		}

		/// <summary>
		/// Type is set from the parameter; the C# rules for struct constructors decide the value of
		/// every field left unassigned here.
		/// </summary>
		public ECAction(ActionType type, BELLENO.Core.GOOSE.GraphDefinition aiDefinition, BlobAssetOptional<GameClockTime> duration, float score, BlobAssetOptional<BlendInBake> blendIn, bool isCurrentResult)
		{
			Type = type;
		}

		[Il2CppDummyDll.Token(Token = "0x600409C")]
		[Il2CppDummyDll.Address(RVA = "0xE35330", Offset = "0xE33D30", VA = "0x180E35330")]
		public void Failed()
		{
		}

		[Il2CppDummyDll.Token(Token = "0x600409D")]
		[Il2CppDummyDll.Address(RVA = "0xE35380", Offset = "0xE33D80", VA = "0x180E35380")]
		public void End()
		{
		}

		[Il2CppDummyDll.Token(Token = "0x600409E")]
		[Il2CppDummyDll.Address(RVA = "0xE35390", Offset = "0xE33D90", VA = "0x180E35390")]
		public bool IsValid()
		{
			return default;
		}

		[Il2CppDummyDll.Token(Token = "0x600409F")]
		[Il2CppDummyDll.Address(RVA = "0xE353E0", Offset = "0xE33DE0", VA = "0x180E353E0")]
		public static void ResetFailed(Entity entity)
		{
		}

		[Il2CppDummyDll.Token(Token = "0x60040A0")]
		public static void ResetTimer<T>(Entity entity) where T : struct, IComponentData
		{
		}

		[Il2CppDummyDll.Token(Token = "0x60040A1")]
		public static void ResetTimerClass<T>(Entity entity) where T : class, IComponentData
		{
		}
	}
}
