using System;
using BELLENO.Core.Utils;

namespace JALTETOR;

/// <summary>
/// Save data of the dig site discoveries: one entry per dig site room that has a discovery manager.
/// </summary>
[Serializable]
public class DigSiteDiscoverySaveData
{
	[Serializable]
	public struct RoomManager
	{
		public int roomId;
	}

	public DynamicArray<RoomManager> roomManagers;
}
