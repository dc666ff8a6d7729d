namespace JALTETOR;

/// <summary>
/// The inspector menus the UI manager can open.
/// </summary>
public enum EInspectorMenu
{
	StaffCustomUI
}
