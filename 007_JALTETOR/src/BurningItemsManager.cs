using System.Collections.Generic;
using Unity.Entities;

namespace JALTETOR
{
	/// <summary>
	/// Keeps which flammable items are burning now.
	/// </summary>
	public class BurningItemsManager : SystemBase
	{
		/// <summary>
		/// Because this is a set, repeated burning reports for one entity are stored once, and
		/// removing an absent entity does nothing.
		/// </summary>
		private readonly HashSet<Entity> _burningItems = new HashSet<Entity>();

		public void OnSetFlammableBurning(Entity entity, ECPFlammable flammableComponent, bool isBurning)
		{
			if (isBurning)
			{
				_burningItems.Add(entity);
			}
			else
			{
				_burningItems.Remove(entity);
			}
		}

		protected override void OnUpdate()
		{
		}
	}
}
