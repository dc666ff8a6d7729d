using System.Collections.Generic;
using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// The game's named UI colours; a colour not set keeps the caller's default.
	/// </summary>
	public static class BELLENOColours
	{
		public static readonly Dictionary<EColourType, Color> Colours = new Dictionary<EColourType, Color>();

		public static Color GetOrDefault(Color defaultColour, EColourType type)
		{
			return Colours.TryGetValue(type, out Color colour) ? colour : defaultColour;
		}
	}
}
