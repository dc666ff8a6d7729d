using Unity.Entities;

namespace JALTETOR;

/// <summary>
/// System that holds the room statistics for the systems that read them after it.
/// </summary>
public class ESRoomStats : SystemBase
{
	public RoomStatsManager Manager { get; set; }

	protected override void OnUpdate()
	{
	}
}
