// Stand-in for mod.io's SubscribedMod, not the real one: only the members this project calls.
namespace ModIO
{
	/// <summary>A mod the user is subscribed to. mod.io is not reachable from here, so none is ever listed.</summary>
	public struct SubscribedMod
	{
	}
}
