using System;
using System.Collections;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.ResourceManagement.AsyncOperations;

namespace BELLENO.Core.Addressables;

/// <summary>
/// IEquatable lets comparisons avoid boxing this struct.
/// </summary>
public struct SpriteAsyncOperationHandle : IEnumerator, IEquatable<SpriteAsyncOperationHandle>
{
    private AssetReferenceT<Sprite> m_assetReference;

    private AsyncOperationHandle<Sprite> m_InternalOp;

    public object Current
    {
        get
        {
            return null;
        }
    }

    public event Action<AsyncOperationHandle<Sprite>> Completed
    {
        add
        {
        }
        remove
        {
        }
    }

    public SpriteAsyncOperationHandle(AssetReferenceT<Sprite> assetReference, AsyncOperationHandle<Sprite> operationHandle)
    {
        m_assetReference = assetReference;
        m_InternalOp = operationHandle;
    }

    public bool MoveNext()
    {
        return default;
    }

    public void Reset()
    {
    }

    public bool Equals(SpriteAsyncOperationHandle other)
    {
        return default;
    }

    /// <summary>
    /// Lets a handle be compared with an asset reference, not only another handle.
    /// </summary>
    public bool Equals(AssetReferenceT<Sprite> other)
    {
        return default;
    }

    public override bool Equals(object obj)
    {
        return default;
    }

    /// <summary>
    /// Must stay consistent with Equals so handles work as dictionary or set keys.
    /// </summary>
    public override int GetHashCode()
    {
        return default;
    }

    public void Release()
    {
    }
}
