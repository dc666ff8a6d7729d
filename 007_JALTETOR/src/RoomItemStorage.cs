using System.Collections.Generic;

namespace JALTETOR
{
	/// <summary>
	/// The room items the build logic holds.
	/// </summary>
	public class RoomItemStorage
	{
		public readonly List<RoomItemInstance> List = new List<RoomItemInstance>();
	}
}
