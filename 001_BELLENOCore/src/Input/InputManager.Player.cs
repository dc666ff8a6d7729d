using UnityEngine.InputSystem;

namespace BELLENO.Core.Input;

/// <summary>
/// The player's menu actions, read from the controls' "Player" action map.
/// </summary>
public partial class InputManager
{
	public PlayerActions Player => new PlayerActions(Controls.asset.FindActionMap("Player", true));

	public readonly struct PlayerActions
	{
		private readonly InputActionMap _map;

		public PlayerActions(InputActionMap map)
		{
			_map = map;
		}

		public InputAction MenuClose => _map.FindAction("MenuClose", true);

		public NavigationActions UINavigation => new NavigationActions(_map);
	}

	/// <summary>
	/// The UI navigation actions by number ("UINavigation0", "UINavigation1", ...).
	/// </summary>
	public readonly struct NavigationActions
	{
		private readonly InputActionMap _map;

		public NavigationActions(InputActionMap map)
		{
			_map = map;
		}

		public InputAction this[int index] => _map.FindAction("UINavigation" + index, true);
	}
}
