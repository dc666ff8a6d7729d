using System.Collections.Generic;

namespace JALTETOR
{
	/// <summary>
	/// The campus's rooms and plots, as lists the overlays walk.
	/// </summary>
	public class CampusRoomManager
	{
		private readonly CampusState _campusState;

		public CampusRoomManager(CampusState campusState)
		{
			_campusState = campusState;
		}

		/// <summary> Fills the list with the campus's rooms (cleared first) and returns it. </summary>
		public List<RoomInstance> GetRoomList(List<RoomInstance> result)
		{
			result.Clear();
			result.AddRange(_campusState.Rooms);
			return result;
		}

		/// <summary> The rooms that stand on the plot. </summary>
		public List<RoomInstance> GetAllRooms(FloorAreaPlotInstance plot)
		{
			var rooms = new List<RoomInstance>();
			foreach (var room in _campusState.Rooms)
			{
				if (room.FloorAreaPlot == plot)
				{
					rooms.Add(room);
				}
			}
			return rooms;
		}

		/// <summary> Fills the list with the campus's plots (cleared first) and returns it. </summary>
		public List<FloorAreaPlotInstance> GetPlotList(List<FloorAreaPlotInstance> result)
		{
			result.Clear();
			foreach (var area in _campusState.FloorAreas)
			{
				if (area is FloorAreaPlotInstance plot)
				{
					result.Add(plot);
				}
			}
			return result;
		}

		/// <summary> Why the plot can't be bought, or null when it can. </summary>
		public string CanBuyPlot(FloorAreaPlotInstance plot, bool checkFunds)
		{
			return plot.IsOwnedByPlayer ? "Bought" : null;
		}

		public bool IsPlotAvailableToBuy(FloorAreaPlotInstance plot)
		{
			return !plot.IsOwnedByPlayer;
		}

		/// <summary> The campus's rooms by render group; every room is in the learning group. </summary>
		public System.Collections.Generic.Dictionary<BELLENO.Core.Platform.Campus.RoomManager.RoomRenderGroup, List<RoomInstance>> CreateRenderGroupStream() =>
			new System.Collections.Generic.Dictionary<BELLENO.Core.Platform.Campus.RoomManager.RoomRenderGroup, List<RoomInstance>>
			{
				[BELLENO.Core.Platform.Campus.RoomManager.RoomRenderGroup.Learning] = GetRoomList(new List<RoomInstance>())
			};
	}
}
