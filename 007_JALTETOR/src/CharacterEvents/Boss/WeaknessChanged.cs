using BELLENO.Core;

namespace JALTETOR.CharacterEvents.Boss
{
	/// <summary>
	/// Triggered when a boss's weakness has changed.
	/// </summary>
	public class WeaknessChanged : IGameEvent
	{
		public VisitorInstance Boss;
	}
}
