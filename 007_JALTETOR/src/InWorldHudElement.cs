/*
 * Base component for HUD elements placed at a world position. It exposes the serialized clip rect,
 * canvas and world-space flag read-only, lets the serialized depth bias be read and written, and
 * keeps settable flags for float animation and a custom fade curve.
 */
using BELLENO;
using Unity.Mathematics;
using UnityEngine;

namespace JALTETOR;

public class InWorldHudElement : MonoBehaviour
{
	[SerializeField]
	private RectTransform _clipRect;

	[SerializeField]
	private float _depthBias;

	[SerializeField]
	private CanvasGroup _canvasGroup;

	[SerializeField]
	private Canvas _canvas;

	[SerializeField]
	private bool _isWorldSpace;

	public virtual float3 Position { get; set; }

	public bool HasClipRect { get; private set; }

	public RectTransform ClipRect => _clipRect;

	public Canvas Canvas => _canvas;

	public bool IsWorldSpace => _isWorldSpace;

	public float DepthBias
	{
		get
		{
			return _depthBias;
		}
		set
		{
			_depthBias = value;
		}
	}

	public bool DisableFloatAnimation { get; set; }

	public AnimationCurve CustomFadeCurve { get; set; }

	private void Awake()
	{
	}

	public float Depth(float3 cameraPosition)
	{
		// Returns 0 for every camera position.
		return 0;
	}

	public void SetCulling(bool @set)
	{
	}
}
