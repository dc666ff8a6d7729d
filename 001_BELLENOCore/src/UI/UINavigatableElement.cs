using System;

namespace BELLENO.Core.UI
{
	/// <summary>
	/// The states a navigable UI element is shown in.
	/// </summary>
	public static class UINavigatableElement
	{
		[Flags]
		public enum EState
		{
			Normal = 0,
			Focused = 1,
			Hidden = 2,
			Naviguable = 4
		}
	}
}
