using System;
using UnityEngine;

namespace JALTETOR;

/// <summary>
/// A menu opened from the pause menu; tells listeners when it closes.
/// </summary>
public class PhotoModeMenu : MonoBehaviour
{
	public event Action OnMenuClosed;

	public void CloseMenu() => OnMenuClosed?.Invoke();
}
