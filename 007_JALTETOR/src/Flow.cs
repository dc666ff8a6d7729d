using System.Collections.Generic;
using System.Runtime.CompilerServices;

namespace JALTETOR
{
	/// <summary>
	/// The items an owner (a character, the player) carries; each owner has one.
	/// </summary>
	public class Flow
	{
		private static readonly ConditionalWeakTable<object, Flow> _flows = new ConditionalWeakTable<object, Flow>();

		public readonly List<ItemCategory> Items = new List<ItemCategory>();

		/// <summary> The owner's flow, made empty the first time it is asked for. </summary>
		public static Flow FromObject(object owner)
		{
			return owner == null ? new Flow() : _flows.GetValue(owner, _ => new Flow());
		}
	}
}
