/*
 * A MaskableGraphic that overrides mesh population. RequireComponent makes Unity add a
 * CanvasRenderer alongside it.
 */
using UnityEngine;
using UnityEngine.UI;

namespace BELLENO.Core.UI
{
	[RequireComponent(typeof(CanvasRenderer))]
	public class UITouchable : MaskableGraphic
	{
		protected override void OnPopulateMesh(VertexHelper vh)
		{
		}
	}
}
