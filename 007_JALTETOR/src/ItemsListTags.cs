using System.Collections.Generic;

namespace JALTETOR
{
	/// <summary>
	/// The tags an items-list filter lets through.
	/// </summary>
	public class ItemsListTags : List<int>
	{
		/// <summary>
		/// Walks the tags from the first and stops on the given one: true when the list holds it.
		/// </summary>
		public bool MoveNextOnItTo(int tag)
		{
			using (Enumerator enumerator = GetEnumerator())
			{
				while (enumerator.MoveNext())
				{
					if (enumerator.Current == tag)
					{
						return true;
					}
				}
			}
			return false;
		}
	}
}
