using Unity.Entities;
using BELLENO.Core;

namespace JALTETOR.CharacterEvents.Character
{
	/// <summary>
	/// Triggered when a character has had their base attraction boosted during a turn.
	/// </summary>
	public class Charismaed : IGameEvent
	{
		/// <summary>
		/// Carries the charisma modifier behind the boost, together with the character it boosted.
		/// </summary>
		public CharacterInstance Character;
		public QualificationModifier_Charisma Modifier;
	}
}
