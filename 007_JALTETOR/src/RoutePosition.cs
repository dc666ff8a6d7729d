namespace JALTETOR
{
	/// <summary>
	/// Where a character is along its activity route.
	/// </summary>
	public enum RoutePosition
	{
		None,
		RouteFollow,
		Interrupted
	}
}
