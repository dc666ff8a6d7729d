using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// The scene's menus that others show and hide: the save menu.
	/// </summary>
	public class MenuStack : MonoBehaviour
	{
		public static MenuStack Instance { get; private set; }

		[SerializeField]
		private MenuBase _saveMenu;

		public MenuBase SaveMenu => _saveMenu;

		private void Awake()
		{
			Instance = this;
		}
	}
}
