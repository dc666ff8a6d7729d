/*
 * Consumable reward config that adds a serialized integer amount to the base reward settings.
 */
using UnityEngine;

namespace JALTETOR
{
	public class KudoshConsumableRewardConfig : ConsumableRewardConfig
	{
		public int amount
		{
			get
			{
				return 0;
			}
		}

		public override void ApplyReward()
		{
		}

		[SerializeField] private int _amount;
	}
}
