using UnityEngine;

namespace JALTETOR;

/// <summary>
/// The pause menu: whether the game is paused behind it.
/// </summary>
public class PauseMenuManager : MonoBehaviour
{
	private bool _isPaused;

	public bool IsPaused() => _isPaused;
}
