/*
 * A camera post-process effect that tracks a duration, elapsed time and a spawned instance with
 * its Addressables handle. Init takes the prefab reference and an orientation flag, which defaults
 * to false. Each override body is empty.
 */
using BELLENO;
using Unity.Profiling;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.ResourceManagement.AsyncOperations;
using UnityEngine.Rendering;

namespace JALTETOR;

public class CameraParticleEffect : CameraPostProcessEffect
{
	/// <summary>
	/// A static struct field left at its default value.
	/// </summary>
	private static ProfilerMarker _CameraParticleEffect_OnUpdate_Marker;

	private float _duration;

	private float _elapsed;

	private GameObject _instance;

	private bool _orientateToCamera;

	private AsyncOperationHandle<GameObject> _instanceAsyncOperationHandle;

	public override void OnAdd(TopDownCameraLogic cameraLogic)
	{
	}

	public void Init(float duration, AssetReferenceT<GameObject> systemPrefab, bool orientateToCamera = false)
	{
	}

	public override void OnRemove(TopDownCameraLogic cameraLogic)
	{
	}

	public override void OnUpdate(TopDownCameraLogic cameraLogic)
	{
	}
}
