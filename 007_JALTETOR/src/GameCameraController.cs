/*
 * Stores the last requested overhead controller and switches the camera manager into overhead
 * mode; Awake publishes the newest component as Instance.
 */
using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// Switches the camera between its modes on request.
	/// </summary>
	public class GameCameraController : MonoBehaviour
	{
		public static GameCameraController Instance { get; private set; }

		public object RequestedController { get; private set; }

		private void Awake()
		{
			Instance = this;
		}

		public void RequestTransition(OverheadCameraController controller)
		{
			RequestedController = controller;
			// Without a camera manager, the request is only stored and no mode changes.
			if (CameraManager.Instance != null)
				CameraManager.Instance.IsInOverhead = true;
		}
	}
}
