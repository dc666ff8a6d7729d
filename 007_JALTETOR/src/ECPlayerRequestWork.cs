using Unity.Entities;

namespace JALTETOR
{
	/// <summary>
	/// The sim time of the player's work request.
	/// </summary>
	public struct ECPlayerRequestWork : IComponentData
	{
		public float TimeRequested;
	}
}
