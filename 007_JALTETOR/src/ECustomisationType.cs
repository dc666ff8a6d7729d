/*
 * Enumeration of customisation targets, with None as the zero default.
 */
namespace JALTETOR;

public enum ECustomisationType
{
	None,
	RoomWallInternal,
	RoomWallExternal,
	RoomFloor,
	Wall
}
