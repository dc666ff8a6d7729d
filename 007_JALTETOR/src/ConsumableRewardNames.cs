using System;

namespace JALTETOR
{
	/// <summary>
	/// Maps an online inventory key to the consumable reward it names.
	/// </summary>
	public static class ConsumableRewardNames
	{
		/// <summary>
		/// The reward whose name is the key; null when the key names no consumable.
		/// </summary>
		public static ConsumableRewardName? ConsumableNameFromIdenfier(string identifier)
		{
			if (Enum.TryParse(identifier, true, out ConsumableRewardName name) && name != ConsumableRewardName.None)
				return name;
			return null;
		}
	}
}
