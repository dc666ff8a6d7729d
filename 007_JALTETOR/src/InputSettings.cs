using System;
using System.Collections.Generic;

namespace JALTETOR;

/// <summary>
/// The input mode in use and the controllers attached.
/// </summary>
public class InputSettings
{
	public static InputSettings Instance { get; } = new InputSettings();

	public PauseMenu.PlayerInput.InputMode InputMode;
	public readonly List<Guid> Controllers = new List<Guid>();
}
