namespace JALTETOR
{
	/// <summary>
	/// The panels of the front end.
	/// </summary>
	public enum UIPanelType
	{
		None,
		PelteNiaCounty
	}
}
