namespace JALTETOR
{
	/// <summary>
	/// What started a build action.
	/// </summary>
	public enum BuildOrigin
	{
		CREATE
	}
}
