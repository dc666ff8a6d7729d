using System;
using System.Collections.Generic;

namespace JALTETOR
{
	/// <summary>
	/// The UI's services: time, the local player's confirm input, sounds and navigation focus.
	/// </summary>
	public static class UIServices
	{
		public static TimeService Time { get; } = new TimeService();
		public static LocalPlayerService LocalPlayer { get; } = new LocalPlayerService();
		public static SoundPlayerService SoundPlayer { get; } = new SoundPlayerService();
		public static Navigation UINavigation { get; } = new Navigation();

		public class TimeService
		{
			public Timetable Timetable { get; set; } = new Timetable();
		}

		public class LocalPlayerService
		{
			public event Action<bool> LocalPlayerConfirm;

			public void Confirm(bool repeat) => LocalPlayerConfirm?.Invoke(repeat);
		}

		/// <summary>
		/// Plays UI sounds by name.
		/// </summary>
		public class SoundPlayerService
		{
			public string LastPlayed { get; private set; }

			public void Play(string sound, object source) => LastPlayed = sound;

			public void Close() => LastPlayed = null;
		}

		/// <summary>
		/// What has the navigation focus, and what had it before.
		/// </summary>
		public class Navigation
		{
			public object Focused { get; private set; }
			public readonly RecentFocus RecentlyFocused = new RecentFocus();

			public void Focus(object target, bool immediate)
			{
				if (Focused != null)
					RecentlyFocused.Push(Focused);
				Focused = target;
			}
		}

		public class RecentFocus
		{
			private readonly List<object> _stack = new List<object>();

			public void Push(object focus) => _stack.Add(focus);

			public void PopRecentlyFocused(object focus) => _stack.Remove(focus);
		}
	}
}
