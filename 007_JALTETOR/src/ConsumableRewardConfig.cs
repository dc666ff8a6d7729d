/*
 * Abstract Unity data asset for a consumable reward: its name, localized display name, source and
 * reward cap are set in the inspector through serialized private fields, and each concrete
 * subclass decides what granting the reward does.
 */
using BELLENO.Core.Serialisation;
using UnityEngine;

namespace JALTETOR
{
	public abstract class ConsumableRewardConfig : ScriptableObjectWithID
	{
		public ConsumableRewardName Name
		{
			get
			{
				return _name;
			}
		}

		public I2.Loc.LocalizedString DisplayName
		{
			get
			{
				return default;
			}
		}

		public ConsumableRewardSource Source
		{
			get
			{
				return default;
			}
		}

		public bool HasMaxReward
		{
			get
			{
				return false;
			}
		}

		public int MaxRewardCount
		{
			get
			{
				return 0;
			}
		}

		public virtual ConsumableRewardConfig BaseConfig
		{
			get
			{
				return default;
			}
		}

		/// <summary>
		/// Each concrete reward type overrides this; the base class has no default behaviour.
		/// </summary>
		public abstract void ApplyReward();

		[SerializeField] private ConsumableRewardName _name;
		[SerializeField] private I2.Loc.LocalizedString _displayName;
		[SerializeField] private ConsumableRewardSource _source;
		[SerializeField] private int _maxRewardCount;
	}
}
