using System;

namespace JALTETOR;

/// <summary>
/// Bit flags, so several reasons can be combined; None (zero) means the room can be used.
/// </summary>
[Flags]
public enum ECanUseRoomReason
{
	None = 0,
	PlotNotInPlay = 1,
	Closed = 2,
	NotStaffed = 4,
	SettingsNotAllowed = 8,
	NotMyAccommodation = 0x10
}
