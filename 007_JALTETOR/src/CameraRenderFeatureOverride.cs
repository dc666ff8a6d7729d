/*
 * Pairs of override and enable flags for the character god-ray and translucent blur features sit
 * beside cached feature and camera references and saved statuses. The handlers match the signature
 * of Unity's per-camera render callbacks, and their bodies are empty.
 */
using UnityEngine;
using UnityEngine.Rendering;

namespace JALTETOR;

public class CameraRenderFeatureOverride : MonoBehaviour
{
	public bool OverrideCharacterGodRay;

	public bool EnableCharacterGodRay;

	public bool OverrideTranslucentImage;

	public bool EnableTranslucentImage;

	private CharacterGodRayFeature _godRayFeature;

	private TranslucentImageBlurRenderFeature _translucentBlurFeature;

	private Camera _camera;

	private bool _cachedGodRayStatus;

	private bool _cachedTranslucentImageStatus;

	private void Awake()
	{
	}

	private void OnDestroy()
	{
	}

	private void OnCameraPreRender(ScriptableRenderContext context, Camera cam)
	{
	}

	private void OnCameraPostRender(ScriptableRenderContext context, Camera cam)
	{
	}
}
