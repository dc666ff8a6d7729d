/*
 * An Image subclass with public Vibrancy, Brightness and BlurOpacity values. It caches static
 * shader property ids, its own shader and material, and the last value seen for each setting.
 */
using UnityEngine;
using UnityEngine.UI;

namespace BELLENO.Core.UI
{
	public class UITranslucentImage : Image
	{
		public float Vibrancy;

		public float Brightness;

		public float BlurOpacity;

		private static readonly int _vibrancyPropId;

		private static readonly int _brightnessPropId;

		private static readonly int _blurOpacityPropId;

		private Shader _shader;

		private Material _translucentMaterial;

		private float _oldVibrancy;

		private float _oldBrightness;

		private float _oldBlurOpacity;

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

		private void UpdateMaterialParameters()
		{
		}

		/// <summary>
		/// Each call takes a material, a property id and a current value paired with its saved
		/// previous value. Both values are passed by reference, so any update is written back to
		/// the caller's fields.
		/// </summary>
		private void SyncMaterialParameter(Material targetMaterial, int propId, ref float value, ref float oldValue)
		{
		}

		private void Update()
		{
		}

		static UITranslucentImage()
		{
		}
	}
}
