using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// The game's camera, and whether it looks down from overhead.
	/// </summary>
	public class CameraManager : MonoBehaviour
	{
		public static CameraManager Instance { get; private set; }

		public bool IsInOverhead { get; set; }

		/// <summary>
		/// The floor area the camera is focused on.
		/// </summary>
		public FloorAreaInstance FocusedFloor { get; private set; }

		public void FocusOnFloor(FloorAreaInstance floorArea)
		{
			FocusedFloor = floorArea;
		}

		private void Awake()
		{
			Instance = this;
		}
	}
}
