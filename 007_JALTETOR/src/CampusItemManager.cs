using System.Collections.Generic;

namespace JALTETOR
{
	/// <summary>
	/// The campus's item instances, by key.
	/// </summary>
	public class CampusItemManager
	{
		public readonly Dictionary<int, GameItemInstance> Instances = new Dictionary<int, GameItemInstance>();

		/// <summary> The instance under the key, or null. </summary>
		public GameItemInstance GetInstance(int key)
		{
			return Instances.TryGetValue(key, out var instance) ? instance : null;
		}
	}
}
