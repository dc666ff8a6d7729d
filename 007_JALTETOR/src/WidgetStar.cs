/*
 * Declares a Widget with full, empty and progress roots, a fill image, and a Set method that takes
 * a float.
 */
using BELLENO.Core.UI;
using UnityEngine;
using UnityEngine.UI;

namespace JALTETOR
{
	public class WidgetStar : Widget
	{
		public void Set(float value)
		{
		}

		public override void Destroy()
		{
		}

		[SerializeField]
		private Transform _rootFull;

		[SerializeField]
		private Transform _rootEmpty;

		[SerializeField]
		private Transform _rootProgress;

		[SerializeField]
		private Image _imageFill;
	}
}
