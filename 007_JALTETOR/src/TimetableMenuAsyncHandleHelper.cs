/*
 * Declares a helper for an asynchronous menu handle that must be destroyed explicitly. It stores
 * the handle together with fields named as queued: a tab, that tab's force flag, and a room, staff
 * member or student. It offers load, unload and shortcut hooks, plus one overload per kind for
 * opening the menu.
 */
using JALTETOR.UI;
using BELLENO.Core.Utils;

namespace JALTETOR;

public class TimetableMenuAsyncHandleHelper : MustCallDestroy, IAsyncMenuHandleHelper
{
	private JALTETOR.UI.AsyncMenuHandle _handle;

	private TimetableMenu.Tab? _queuedTabToOpenWith;

	private bool _queuedTabToOpenWithForced;

	private RoomInstance _queuedRoomToOpenWith;

	private StaffInstance _queuedStaffToOpenWith;

	private StudentInstance _queuedStudentToOpenWith;

	public void Setup(JALTETOR.UI.AsyncMenuHandle handle)
	{
	}

	public void OnLoad(MenuBase menu)
	{
	}

	public void OnUnload(MenuBase menu)
	{
	}

	public void ShortcutPressed()
	{
	}

	/// <summary>
	/// When force is omitted, it defaults to false.
	/// </summary>
	public void OpenAndSelectTab(TimetableMenu.Tab tab, bool force = false)
	{
	}

	public void OpenMenu(RoomInstance room)
	{
	}

	public void OpenMenu(StaffInstance staff)
	{
	}

	public void OpenMenu(StudentInstance student)
	{
	}
}
