/*
 * Pairs serialized prerequisites with rewards; IsValid returns false for every instance, whatever
 * the arrays contain.
 */
using System;
using JetBrains.Annotations;
using UnityEngine;

namespace JALTETOR
{
	[Serializable]
	public class MetagameExtraReward
	{
		[SerializeReference] public IPrerequisite[] Prerequisites;
		[SerializeReference] public IReward[] Rewards;

		public bool IsValid()
		{
			return false;
		}
	}
}
