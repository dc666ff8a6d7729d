using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// Turns a component (a graphic, a script) on or off.
	/// </summary>
	public static class BehaviourExtensions
	{
		public static void SetEnabled(this Behaviour behaviour, bool enabled)
		{
			behaviour.enabled = enabled;
		}
	}
}
