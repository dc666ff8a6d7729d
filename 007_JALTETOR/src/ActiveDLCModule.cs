using System.Collections.Generic;

namespace JALTETOR
{
	/// <summary>
	/// A DLC module that is active in the game, with the items it adds.
	/// </summary>
	public class ActiveDLCModule
	{
		public ActiveMod activeMod = new ActiveMod();

		public class ActiveMod
		{
			public List<ActiveItem> activeItemList = new List<ActiveItem>();
		}
	}
}
