using BELLENO.Core;
using UnityEngine;

namespace JALTETOR.BuildEvents.CursorBuild
{
	/// <summary>
	/// Sent when the room being built reaches its minimum size, with its width and length.
	/// </summary>
	public class TileAreaComplete : IGameEvent
	{
		public Vector3Int Size;

		public TileAreaComplete(Vector3Int size)
		{
			Size = size;
		}
	}
}
