/*
 * Subclasses Unity's HorizontalLayoutGroup to override its enable, disable, parent-change and
 * size-change callbacks, and adds a public SetAsDirty and a DelayedSetDirty coroutine.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace BELLENO.Core.UI
{
	public class UIHorizontalLayoutGroup : HorizontalLayoutGroup
	{
		protected override void OnEnable()
		{
		}

		protected override void OnDisable()
		{
		}

		protected override void OnTransformParentChanged()
		{
		}

		protected override void OnRectTransformDimensionsChange()
		{
		}

		public void SetAsDirty()
		{
		}

		private IEnumerator DelayedSetDirty()
		{
			return null;
		}

		/// <summary>
		/// Protected virtual, so subclasses can replace how the group is marked dirty.
		/// </summary>
		protected virtual void MarkDirty()
		{
		}
	}
}
