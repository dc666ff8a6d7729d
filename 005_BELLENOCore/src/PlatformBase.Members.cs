using UnityEngine;

namespace BELLENO.Core
{
	/// <summary>
	/// The platform members the game's app calls: rich presence per place in the game, the
	/// performance mode hook, and the user-change and app-state hooks of platforms that switch users.
	/// </summary>
	public abstract partial class PlatformBase<T>
	{
		/// <summary>
		/// The tag the game's per-platform settings are kept under; the desktop platform has the
		/// first tag, and a platform with another one says so.
		/// </summary>
		public virtual JALTETOR.PlatformTag PlatformTag => default;

		/// <summary>
		/// A platform with performance modes applies the one asked for; the base platform has none.
		/// </summary>
		public virtual void SetPerformanceMode(Resolution resolution, JALTETOR.PerformanceMode mode)
		{
		}

		public virtual void SetRichPresence_InMainMenu()
		{
			RichPresence?.SetRichPresence(RichPresenceIdentifier.InMainMenu);
		}

		public virtual void SetRichPresence_InCountyMap()
		{
			RichPresence?.SetRichPresence(RichPresenceIdentifier.InCountyMap);
		}

		/// <summary>
		/// The level and checkpoint are there for platforms whose presence names the level; the
		/// presence identifier itself is the same for every level.
		/// </summary>
		public virtual void SetRichPresence_InLevel(JALTETOR.LevelConfig levelConfig, JALTETOR.CheckpointMetadata checkpointMetadata)
		{
			RichPresence?.SetRichPresence(RichPresenceIdentifier.InLevel);
		}

		/// <summary>
		/// Whether the change of signed-in user seen since the last login (from loginSource) needs
		/// a message. A platform without user switching has none to show.
		/// </summary>
		public virtual (bool showMessage, string message) GetUserChangedMessage(string loginSource)
		{
			return (false, null);
		}

		/// <summary>
		/// Called when the same user signs in again: whether the platform switched the app state
		/// itself, and from and to which state. A platform without user switching switches nothing.
		/// </summary>
		public virtual (bool switched, object newAppState, object oldAppState) OnUserLoggedInAgain()
		{
			return (false, null, null);
		}

		/// <summary>
		/// Leaves the current app state where the platform has its own (a suspended or constrained
		/// state); a platform without such states switches nothing.
		/// </summary>
		public virtual (bool switched, object newAppState, object oldAppState) ExitApplicationState()
		{
			return (false, null, null);
		}
	}
}
