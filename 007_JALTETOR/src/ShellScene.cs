using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// The shell scene's behaviour: the one live instance and the safe-area scale it polls.
	/// </summary>
	public class ShellScene : MonoBehaviour
	{
		public static ShellScene Instance { get; private set; }

		public float SafeAreaScalePolling { get; set; }

		private void Awake()
		{
			Instance = this;
		}
	}
}
