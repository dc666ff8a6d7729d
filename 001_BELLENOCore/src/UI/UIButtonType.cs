namespace BELLENO.Core.UI
{
	/// <summary>
	/// The look a button takes: the ordinary one or a warning.
	/// </summary>
	public enum UIButtonType
	{
		Default,
		Warning
	}
}
