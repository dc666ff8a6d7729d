namespace JALTETOR;
/// <summary>
/// Current prestige of a room together with the settings of its current level.
/// </summary>
public struct RoomPrestige
{
	// Fields
	public int Level; // 0x0
	public float Points; // 0x4
	public float Progress; // 0x8
	public RoomPrestigeLevel Data; // 0xC
}
