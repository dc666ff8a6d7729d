/*
 * Flags enum of room-use reasons; each member is its own power of two, so reasons combine with
 * bitwise OR.
 */
using System;

namespace JALTETOR;

[Flags]
public enum ECanUseRoomReason
{
	None = 0,
	PlotNotInPlay = 1,
	Closed = 2,
	NotStaffed = 4,
	SettingsNotAllowed = 8,
	NotMyAccommodation = 0x10,
	Full = 0x20,
	Occupied = 0x40,
	Private = 0x80,
	OnBreak = 0x100,
	OwnStaffRoom = 0x200,
	Moving = 0x400,
	NoZoneMove = 0x800,
	CausingCapacityOverflow = 0x1000
}
