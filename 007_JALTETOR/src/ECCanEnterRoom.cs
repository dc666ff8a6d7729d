using Unity.Entities;

namespace JALTETOR
{
	/// <summary>
	/// Whether characters may enter the room or floor area; an entity without it may be entered.
	/// </summary>
	public struct ECCanEnterRoom : IComponentData
	{
		public bool Value;

		public static implicit operator bool(ECCanEnterRoom canEnter) => canEnter.Value;
	}
}
