/*
 * Character action asset that holds a serialized radius of effect and a list of weighted
 * reactions. Each reaction pairs a weight with a status effect definition, and the reactions are
 * triggered through the virtual TriggerReaction.
 */
using System;
using System.Collections.Generic;
using BELLENO.Core;
using BELLENO.Core.Logging;
using BELLENO.Core.Serialisation;
using UnityEngine;

namespace JALTETOR;

public class CharacterActionDefinition : ScriptableObjectWithID
{
	/// <summary>
	/// Marked Serializable so Unity can store the private Reactions list in the asset.
	/// </summary>
	[Serializable]
	private class Reaction
	{
		public float Weight;

		public CharacterStatusEffectBaseDefinition Effect;
	}

	[SerializeField]
	private float _radiusOfEffect;

	public float RadiusOfEffect
	{
		get
		{
			return default(float);
		}
	}

	[SerializeField]
	private List<Reaction> Reactions;

	public virtual void TriggerReaction(CharacterInstance character)
	{
	}
}
