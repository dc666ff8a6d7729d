/*
 * A Unity component holding a serialized animation, a list of line renderers and a material,
 * alongside a static material and a static integer count that every instance of the class shares.
 */
using System.Collections.Generic;
using UnityEngine;

namespace JALTETOR;

public class CampusLaserBeams : MonoBehaviour
{
	[SerializeField]
	private Animation _animation;

	[SerializeField]
	private List<LineRenderer> _lineRenderers;

	[SerializeField]
	private Material _material;

	private static Material _sharedLaserMaterial;

	private static int _sharedMaterialReferenceCount;

	private void Awake()
	{
	}

	private void OnDestroy()
	{
	}

	public void SetLaserLength(float length)
	{
	}

	public void SetLaserColor(Color color)
	{
	}

	public void PlayAnimation(AnimationClip clip)
	{
	}

	private void CreateSharedMaterial()
	{
	}
}
