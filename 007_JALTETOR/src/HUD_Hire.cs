using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// The staff hiring HUD, opened and closed by the staff menus.
	/// </summary>
	public class HUD_Hire : MonoBehaviour
	{
		[SerializeField]
		private HUDDefinition _hudDefinition = new HUDDefinition();

		public bool IsOpen { get; private set; }

		/// <summary> The definition the HUD manager switches to when this HUD shows. </summary>
		public HUDDefinition SharedHUDDefinition => _hudDefinition;

		public HUDDefinition GetMenuDefinition() => _hudDefinition;

		public void OpenHUD() => IsOpen = true;

		public void CloseHUD() => IsOpen = false;
	}
}
