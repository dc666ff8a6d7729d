using System.Collections.Generic;

namespace JALTETOR
{
	/// <summary>
	/// The inbox's data: its lists of messages.
	/// </summary>
	public class Inbox
	{
		public List<ItemsList> Lists = new List<ItemsList>();
	}
}
