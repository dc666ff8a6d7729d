using System.Collections.Generic;
using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// A pop-up that stays on screen across loads and keeps its parts inside the screen's safe
	/// area; single parts can be let out of it.
	/// </summary>
	public class SafeAreaPersistent : MessagePopupUI
	{
		private readonly HashSet<Component> _outsideSafeArea = new HashSet<Component>();

		/// <summary>
		/// Keeps the part inside the safe area (true) or lets it out (false). A missing part is
		/// ignored.
		/// </summary>
		public void EnableSafeArea(Component component, bool enable)
		{
			if (component == null)
				return;
			if (enable)
				_outsideSafeArea.Remove(component);
			else
				_outsideSafeArea.Add(component);
		}

		public bool IsInSafeArea(Component component)
		{
			return !_outsideSafeArea.Contains(component);
		}
	}
}
