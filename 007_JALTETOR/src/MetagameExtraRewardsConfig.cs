/*
 * Config type deriving from ScriptableObjectWithID that holds extra rewards; its GiveRewards body
 * is empty.
 */
using JetBrains.Annotations;
using BELLENO.Core.Serialisation;
using UnityEngine;

namespace JALTETOR
{
	public class MetagameExtraRewardsConfig : ScriptableObjectWithID
	{
		public MetagameExtraReward[] ExtraRewards;

		public void GiveRewards()
		{
		}
	}
}
