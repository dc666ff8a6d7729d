using System.Collections.Generic;

namespace JALTETOR
{
	/// <summary>
	/// The tag ids an item definition carries.
	/// </summary>
	[System.Serializable]
	public class ItemTagSet
	{
		public List<int> Tags = new List<int>();

		/// <summary> Whether the set holds any of the tags. </summary>
		public bool Search(int[] tags)
		{
			if (tags == null)
			{
				return false;
			}
			foreach (var tag in tags)
			{
				if (Tags.Contains(tag))
				{
					return true;
				}
			}
			return false;
		}
	}
}
