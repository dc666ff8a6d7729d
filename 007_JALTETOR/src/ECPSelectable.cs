/*
 * Selection settings serialized on this proxy are copied field by field into an ECSelectable
 * component when an entity is built. Add and AddType produce identical components, and only the
 * order of fields in their initializers differs.
 */
using BELLENO.Core.Entities;
using UnityEngine;

namespace JALTETOR
{
	public class ECPSelectable : IComponentProxy
	{
		/// <summary>
		/// Reports the serialized SelectItemPlot flag so callers can read it without the built
		/// component.
		/// </summary>
		public bool HasSelectItemPlot
		{
			get
			{
				return this.SelectItemPlot;
			}
		}

		public void Add(EntityBuilder entityBuilder)
		{
			entityBuilder.AddComponentData(new ECSelectable
			{
				Priority = this.Priority,
				IsSelectable = this.IsSelectable,
				IsHoldSelectable = this.IsHoldSelectable,
				IsPickupable = this.IsPickupable,
				SelectItemPlot = this.SelectItemPlot,
				UseItemPositionForSelectionDistance = this.UseItemPositionForSelectionDistance
			});
		}

		public void AddType(EntityBuilder entityBuilder)
		{
			entityBuilder.AddComponentData<ECSelectable>(new ECSelectable
			{
				IsSelectable = this.IsSelectable,
				Priority = this.Priority,
				IsHoldSelectable = this.IsHoldSelectable,
				IsPickupable = this.IsPickupable,
				SelectItemPlot = this.SelectItemPlot,
				UseItemPositionForSelectionDistance = this.UseItemPositionForSelectionDistance
			});
		}

		/// <summary>
		/// Copied as-is into ECSelectable.Priority; this proxy enforces no range on it.
		/// </summary>
		[SerializeField]
		private int Priority;

		[SerializeField]
		private bool IsSelectable;

		[SerializeField]
		private bool IsHoldSelectable;

		[SerializeField]
		private bool IsPickupable;

		[SerializeField]
		private bool SelectItemPlot;

		[SerializeField]
		private bool UseItemPositionForSelectionDistance;
	}
}
