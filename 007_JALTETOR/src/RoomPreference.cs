using System;

namespace JALTETOR;

/// <summary>
/// How strongly something is drawn to one type of room.
/// </summary>
[Serializable]
public struct RoomPreference
{
	// Fields
	public RoomType Type; // 0x0
	public float Preference; // 0x8

	/// <summary>
	/// ID of the preferred room type (0 when none is set).
	/// </summary>
	public int RoomType => Type != null ? Type.ID : 0;
}
