namespace JALTETOR;

/// <summary>
/// Running is zero, so it is the default value.
/// </summary>
public enum EBaseState
{
	Running,
	Tutorial
}
