namespace JALTETOR;

/// <summary>
/// How a grab point is shown.
/// </summary>
public enum GrabPointVisualType
{
	Ring,
	PickupItem,
	MaterialChangeGameItem,
}
