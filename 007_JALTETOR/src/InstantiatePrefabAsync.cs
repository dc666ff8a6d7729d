/*
 * Holds an addressable prefab reference, its load handle and a Completed event. The event starts
 * with an empty handler, so raising it needs no null check.
 */
using System;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.ResourceManagement.AsyncOperations;

namespace JALTETOR;

public class InstantiatePrefabAsync : MonoBehaviour
{
	public AssetReferenceT<GameObject> prefab;

	private AsyncOperationHandle<GameObject> _operation;

	public event Action Completed = delegate
	{
	};

	private void Start()
	{
	}

	private void OnDestroy()
	{
		// The reference's asset is released only when the handle is valid.
		if (_operation.IsValid())
		{
			_operation.Completed -= delegate(AsyncOperationHandle<GameObject> op)
			{
				this.Completed?.Invoke();
			};
			prefab.ReleaseAsset();
		}
	}
}
