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
		/// Free-form values of the activity by key (e.g. "boost_score").
		/// </summary>
		public System.Collections.Generic.Dictionary<string, string> CustomData = new System.Collections.Generic.Dictionary<string, string>();

		/// <summary>
		/// The custom value under the key, or null.
		/// </summary>
		public string GetCustomData(string key) => CustomData.TryGetValue(key, out string value) ? value : null;

		/// <summary>
		/// Every activity definition loaded, by ID; each adds itself as it loads.
		/// </summary>
		public static readonly System.Collections.Generic.Dictionary<int, ActivityDefinition> All = new System.Collections.Generic.Dictionary<int, ActivityDefinition>();

		protected virtual void OnEnable()
		{
			All[ID] = this;
		}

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
