/*
 * Component that marks a character leaving campus, with a reason code and the time the leaving
 * started. GetReasonText gives a string for the stored reason. Unknown is the first enum member
 * and so has the value 0, which means a default-constructed component reads as Unknown.
 */
using Il2CppDummyDll;
using Unity.Entities;

namespace JALTETOR
{
    [Token(Token = "0x2000D9A")]
    public struct ECLeavingCampus : IComponentData
    {
		[Token(Token = "0x4003B46")]
		[FieldOffset(Offset = "0x0")]
		public EReason Reason;

		[Token(Token = "0x4003B47")]
		[FieldOffset(Offset = "0x4")]
		public float TimeStarted;

		[Token(Token = "0x60040B6")]
		[Address(RVA = "0x7D7610", Offset = "0x7D6010", VA = "0x1807D7610")]
		public string GetReasonText()
		{
			return default;
		}

		[Token(Token = "0x2000D9B")]
		public enum EReason
		{
			[Token(Token = "0x4003B49")]
			Unknown,
			[Token(Token = "0x4003B4A")]
			DroppedOut,
			[Token(Token = "0x4003B4B")]
			Expelled,
			[Token(Token = "0x4003B4C")]
			Failed,
			[Token(Token = "0x4003B4D")]
			Fired,
			[Token(Token = "0x4003B4E")]
			Graduated,
			[Token(Token = "0x4003B4F")]
			Resigned,
			[Token(Token = "0x4003B50")]
			OnTour,
			[Token(Token = "0x4003B51")]
			MoleReveal,
			[Token(Token = "0x4003B52")]
			OnMission,
			[Token(Token = "0x4003B53")]
			PatientTreated
		}
    }
}
