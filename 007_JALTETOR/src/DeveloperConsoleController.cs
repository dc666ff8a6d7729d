using UnityEngine;

/// <summary>
/// The developer console's controller in the scene; the hub menu opens the console through it.
/// </summary>
public class DeveloperConsoleController : MonoBehaviour
{
	public bool IsOpen { get; private set; }

	public void OpenConsole()
	{
		IsOpen = true;
	}
}
