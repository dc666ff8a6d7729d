using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// Colours of the inspector tabs' widgets.
	/// </summary>
	public static class TABConfig
	{
		public static Color UIBarMoodIconFillColor = Color.white;
	}
}
