using Unity.Entities;

namespace JALTETOR
{
	/// <summary>
	/// The node a search site resolved to, with how many of its locators are still pending.
	/// </summary>
	public struct FindNodeReturn
	{
		public static readonly FindNodeReturn Empty = new FindNodeReturn { Entity = Entity.Null };

		public Entity Entity;
		public bool ContainsPendingLocators;
		public int PendingLocatorCount;
		public int TotalLocatorCount;
	}
}
