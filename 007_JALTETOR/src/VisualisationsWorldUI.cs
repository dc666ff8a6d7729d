using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// The world-space part of the visualisations panel. While locked it stays as it is.
	/// </summary>
	public class VisualisationsWorldUI : MonoBehaviour
	{
		public static bool IsLocked { get; private set; }

		private VisualisationsUI _owner;

		public void Setup(VisualisationsUI owner)
		{
			_owner = owner;
		}

		public static void LockState(bool locked)
		{
			IsLocked = locked;
		}
	}
}
