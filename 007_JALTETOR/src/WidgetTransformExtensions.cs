using BELLENO.Core.Utils;
using UnityEngine;

namespace JALTETOR
{
	/// <summary>
	/// Reuses the widget that sits at a child index of a root, taking a new one from the pool past the end.
	/// </summary>
	public static class WidgetTransformExtensions
	{
		public static WidgetBulletPoint GetWidgetAtIndex(this Transform root, int index, PrefabPool pool)
		{
			if (index < root.childCount)
			{
				WidgetBulletPoint existing = root.GetChild(index).GetComponent<WidgetBulletPoint>();
				if (existing != null)
				{
					return existing;
				}
			}
			WidgetBulletPoint widget = pool.Get<WidgetBulletPoint>();
			widget.transform.SetParent(root, false);
			return widget;
		}
	}
}
