namespace JALTETOR;

/// <summary>
/// The widgets the inspector shows in world space.
/// </summary>
public enum EInspectorWorldspaceWidget
{
	Beckon,
	StaffZoneBulb
}
