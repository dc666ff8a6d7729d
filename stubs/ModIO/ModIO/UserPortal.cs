// Stand-in for mod.io's UserPortal, not the real one: only the members this project calls.
namespace ModIO
{
	/// <summary>The store or platform a mod.io user signed in through.</summary>
	public enum UserPortal
	{
		None = 0,
	}
}
