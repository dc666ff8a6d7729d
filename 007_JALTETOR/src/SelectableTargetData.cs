using System.Collections.Generic;

namespace JALTETOR;

/// <summary>
/// A selectable target: which manipulator controllers may select it.
/// </summary>
public class SelectableTargetData : ISelectableTargetData
{
	/// <summary>
	/// Keyed by controller id. A controller with no entry is distinct from one stored as false.
	/// </summary>
	private readonly Dictionary<int, bool> _manipulatorControllerStates = new Dictionary<int, bool>();

	/// <summary>
	/// Returns this same instance, not a copy.
	/// </summary>
	public SelectableTargetData TargetData => this;

	/// <summary>
	/// A read-only view over the live map, so later Set and Clear calls show through it.
	/// </summary>
	public IReadOnlyDictionary<int, bool> ManipulatorControllerStates => _manipulatorControllerStates;

	public void ClearManipulatorControllerStates() => _manipulatorControllerStates.Clear();

	/// <summary>
	/// Setting a controller again overwrites its earlier state instead of throwing.
	/// </summary>
	public void SetManipulatorControllerState(int controller, bool selectable) => _manipulatorControllerStates[controller] = selectable;
}
