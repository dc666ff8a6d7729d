using System;
using TMPro;
using UnityEngine;

namespace JALTETOR;

/// <summary>
/// Opens menus and version labels shared by every platform's UI.
/// </summary>
public static class CrossmediaUI
{
	public static void Instantiate(TMP_Text textVersion, MonoBehaviour coroutineHost)
	{
		// A missing label is skipped. The coroutine host is not used here.
		if (textVersion != null)
			textVersion.text = Application.version;
	}

	public static void OpenMenu(MenuBase menu, MenuGroup menuGroup, PauseMenuAsyncHandleHelper helper, bool instantiateMenu, Action onMenuOpened)
	{
		// With instantiateMenu the given menu is a prefab, and the copy under the group is what
		// gets opened.
		if (instantiateMenu)
			menu = UnityEngine.Object.Instantiate(menu, menuGroup.transform);
		menu.OpenMenu();
		onMenuOpened?.Invoke();
	}

	public static void OpenMenu<T>(Action<Transform> onMenuCreated) where T : MonoBehaviour
	{
		var menu = UnityEngine.Object.FindObjectOfType<T>();
		if (menu != null)
			onMenuCreated?.Invoke(menu.transform);
	}
}
