/*
 * Holds the renderers and mesh filters for an icon's background, foreground and sprite layers, and
 * records a field-of-view slot count that SetFOV sets.
 */
using UnityEngine;

namespace JALTETOR
{
	public class OverlayIcon : MonoBehaviour
	{
		/// <summary>
		/// These fields are private but serialized, so the references are assigned in the Unity
		/// inspector rather than in code.
		/// </summary>
		[SerializeField]
		private MeshRenderer _backgroundRenderer;

		[SerializeField]
		private MeshFilter _backgroundFilter;

		[SerializeField]
		private MeshRenderer _foregroundRenderer;

		[SerializeField]
		private MeshFilter _foregroundFilter;

		[SerializeField]
		private SpriteRenderer _iconRenderer;

		public OverlayIconList _overlayIconList = new OverlayIconList();

		public SpriteRenderer IconRenderer => _iconRenderer;

		/// <summary>
		/// How many slots the icon's view spans.
		/// </summary>
		public int Fov { get; private set; }

		public void SetFOV(int fov)
		{
			Fov = fov;
		}

		public void Display(Material foregroundMaterial, Material backgroundMaterial, Vector3 position, Mesh mesh)
		{
		}

		public void SetBackgroundMaterial(Material backgroundMaterial)
		{
		}

		public void UpdateRotation(Quaternion rotation)
		{
		}
	}
}
