using Unity.Entities;
using BELLENO.Core;

namespace JALTETOR.CharacterEvents.Character
{
	/// <summary>
	/// Triggered when a <see cref="CharacterInstance"/> has now got their wants met of the <see cref="PersonalGoalDefinition"/>.
	/// </summary>
	public class PersonalGoalHasWants : IGameEvent
	{
		/// <summary>
		/// All wants of the goal are now met, unlike WantsMet, which is sent per item.
		/// </summary>
		public Entity Character;
		public PersonalGoalDefinition Definition;
	}
}
