using System.Collections.Generic;

namespace JALTETOR
{
	/// <summary>
	/// The interactive assets loaded for the game: the room definitions, found by their icon keys,
	/// and the game's data tables, read by id.
	/// </summary>
	public class Assets
	{
		public static Assets Interactive { get; set; } = new Assets();

		public readonly List<RoomDefinition> Rooms = new List<RoomDefinition>();

		/// <summary>
		/// The room listed under the key: the one whose icon's "Prs" variant it is.
		/// </summary>
		public bool Resolve(RoomList roomList, out RoomDefinition roomDefinition)
		{
			roomDefinition = Rooms.Find(room => room != null && TPPathUtils.TryResolveIconPath(room.path, "Prs", out RawSpritePath resolved) && resolved.Path == roomList.guid.Path);
			return roomDefinition != null;
		}

		/// <summary> The entry of the table with the id, or null. </summary>
		public T GetData<T>(Dictionary<int, T> table, int id) where T : class
		{
			return table != null && table.TryGetValue(id, out T data) ? data : null;
		}
	}
}
