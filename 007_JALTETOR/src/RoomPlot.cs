namespace JALTETOR
{
	/// <summary>
	/// A build plot that belongs to a room.
	/// </summary>
	public class RoomPlot : BuildPlotInformation
	{
	}
}
