namespace JALTETOR
{
	/// <summary>
	/// An item an active DLC module adds: its type name and category.
	/// </summary>
	public class ActiveItem
	{
		public enum Category
		{
			DECO
		}

		public ItemInfo item = new ItemInfo();

		public class ItemInfo
		{
			public string typeName;

			public Category cat;
		}
	}
}
