using BELLENO.Core.GOOSE;
using BELLENO.Core.Serialisation;
using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// Base for activity definitions; each concrete subclass decides which ActivityInstance type
	/// Create builds.
	/// </summary>
	public abstract class ActivityDefinition : EntityDefinition, ICharacterModifierDefinition
	{
		public abstract ActivityInstance Create(IActivityOwner owner);

		/// <summary>
		/// Exposes CharacterModifiers under the ICharacterModifierDefinition contract; no copy is
		/// made.
		/// </summary>
		public CharacterModifier[] Modifiers
		{
			get
			{
				return this.CharacterModifiers;
			}
		}

		public string Name;

		public float DurationInPeriods;

		public bool CheckForActorLeave;

		[SerializeReference]
		public CharacterModifier[] CharacterModifiers;

		public GroupDefinition Group;

		public string ActivityVerb;
		public void AddComponents(ActivityInstance arg0) { }
		public void Apply() { }
		public int MaxInstances;
		public string ToStringNameId() => $"{Name} ({ID})";
	}
}
