using Unity.Mathematics;

namespace JALTETOR
{
	/// <summary>
	/// Status icon emitter of a student waiting to join a club: the student it is bound to, the
	/// club and the club's start time.
	/// </summary>
	public class EmitStudentJoinClub : IStatusIconEmitter
	{
		public CharacterInstance Bound { get; set; }
		public int ClubID;
		public int Time;

		public float3 Position;
		public bool Visible = true;
		public string IconName;

		public float3 GetStatusIconPosition() => Position;

		public bool IsStatusIconEmitterVisible() => Visible;

		public string GetStatusIconName() => IconName;
	}
}
