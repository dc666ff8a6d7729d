using System.Collections;
using UnityEngine;
using UnityEngine.UI;

namespace BELLENO.Core.UI
{
	/// <summary>
	/// ExecuteInEditMode makes Unity run this VerticalLayoutGroup's callbacks in the editor as well
	/// as in play mode.
	/// </summary>
	[ExecuteInEditMode]
	public class UIVerticalLayoutGroup : VerticalLayoutGroup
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
		/// Protected virtual, so subclasses can replace the dirty-marking step.
		/// </summary>
		protected virtual void MarkDirty()
		{
		}
	}
}
