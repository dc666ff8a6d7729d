/*
 * Extends the UGUI Image with a two-color gradient. Direction picks horizontal, vertical, two
 * diagonals or radial, Color1 and Color2 are the end colors, and each instance keeps its own
 * Shader and Material.
 */
using UnityEngine;
using UnityEngine.UI;

namespace BELLENO.Core.UI
{
	public class UIGradientImage : Image
	{
		public enum GradientDirection
		{
			Horizontal,
			Vertical,
			DiagonalTopLeft,
			DiagonalTopRight,
			Radial
		}

		public GradientDirection Direction;

		public Color Color1;

		public Color Color2;

		/// <summary>
		/// Being static readonly, this can only be assigned in the static constructor and is shared
		/// by every instance.
		/// </summary>
		private static readonly int _colorLeftPropId;

		private static readonly int _colorRightPropId;

		private Shader _shader;

		private Material _gradientMaterial;

		public override Material materialForRendering
		{
			get
			{
				return null;
			}
		}

		protected override void OnEnable()
		{
		}

		protected override void OnDestroy()
		{
		}

		public void UpdateMaterialParameters()
		{
		}

		public void UpdateShaderKeywords()
		{
		}

		static UIGradientImage()
		{
		}
	}
}
