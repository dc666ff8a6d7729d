using System;

namespace JALTETOR;

/// <summary>
/// The start-up loader's events that menus listen to.
/// </summary>
public static class Bootloader
{
	public static readonly BootloaderEvents Events = new BootloaderEvents();

	public class BootloaderEvents
	{
		public event Action OnSaveSystemRefreshCompleted;

		public void SaveSystemRefreshCompleted() => OnSaveSystemRefreshCompleted?.Invoke();
	}
}
