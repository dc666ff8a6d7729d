using System.Collections.Generic;

namespace JALTETOR
{
	/// <summary>
	/// Staff members of one type; those in stock have no job yet.
	/// </summary>
	public class StaffList : List<StaffInstance>
	{
		public bool IsEmpty => Count == 0;

		public StaffList InStock
		{
			get
			{
				StaffList inStock = new StaffList();
				inStock.AddRange(FindAll(s => s.Job == null));
				return inStock;
			}
		}
	}
}
