using System.Collections.Generic;
using BELLENO.Core.GOOSE;

namespace JALTETOR
{
	public partial class DynamicActivityInstance
	{
		/// <summary>
		/// The modifier an actor carries while a participant joins or leaves the activity.
		/// </summary>
		public class ParticipantModifier
		{
		}

		/// <summary>
		/// The modifiers each actor carries now, with the actor that gave each one.
		/// </summary>
		private readonly Dictionary<Actor, List<(ParticipantModifier Modifier, Actor Source)>> _modifiers = new Dictionary<Actor, List<(ParticipantModifier, Actor)>>();

		public DynamicActivityInstance(IActivityOwner owner, DynamicActivityDefinition definition) : base(owner, definition)
		{
			this._definition = definition;
		}

		private void addModifier(Actor target, ParticipantModifier modifier, Actor source)
		{
			if (!_modifiers.TryGetValue(target, out var list))
				_modifiers[target] = list = new List<(ParticipantModifier, Actor)>();
			list.Add((modifier, source));
		}

		private void removeModifier(Actor target, ParticipantModifier modifier, Actor source)
		{
			if (!_modifiers.TryGetValue(target, out var list))
				return;
			list.Remove((modifier, source));
			if (list.Count == 0)
				_modifiers.Remove(target);
		}
	}
}
