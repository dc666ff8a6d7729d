/*
 * Per-character component that records which activity entity a participant is in, the one before
 * it and the one coming next, with a timer for the next one. HasErrors checks a participant record
 * and also hands back the activity instance.
 */
using Il2CppDummyDll;
using Unity.Entities;

namespace JALTETOR
{
    [Token(Token = "0x2000D74")]
    public struct ECAcademicActivityParticipant : IComponentData
	{
        public Entity targetAreaEntity;

		[Token(Token = "0x4003A95")]
		[FieldOffset(Offset = "0x0")]
		public Entity Activity;

		[Token(Token = "0x4003A96")]
		[FieldOffset(Offset = "0x8")]
		public Entity PrevActivity;

		[Token(Token = "0x4003A97")]
		[FieldOffset(Offset = "0x10")]
		public Entity NextActivity;

		/// <summary>
		/// Time left until NextActivity, held as a float in seconds.
		/// </summary>
		[Token(Token = "0x4003A98")]
		[FieldOffset(Offset = "0x18")]
		public float NextActivityInSeconds;

		public bool blocksBreak;

		[Token(Token = "0x600409A")]
		[Address(RVA = "0xE35160", Offset = "0xE33B60", VA = "0x180E35160")]
		public static bool HasErrors([System.Runtime.InteropServices.In] ref ECAcademicActivityParticipant activityParticipant, out AcademicActivityInstance activity)
		{
			activity = default;
			return default;
		}
	}
}
