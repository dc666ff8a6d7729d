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

    /// <summary>
    /// The loaded sprite; null while the load runs or when the handle holds no load.
    /// </summary>
    public Sprite Sprite => m_InternalOp.IsValid() && m_InternalOp.IsDone ? m_InternalOp.Result : null;

    /// <summary>
    /// The load operation itself, for callers that wait on its Completed event.
    /// </summary>
    public AsyncOperationHandle<Sprite> Handle => m_InternalOp;

    /// <summary>
    /// The asset reference the sprite was loaded from; null for a load by address.
    /// </summary>
    public AssetReferenceT<Sprite> Reference => m_assetReference;

    /// <summary>
    /// The runtime key of the reference the sprite loads from; null without a reference.
    /// </summary>
    public object ReferenceKey => m_assetReference?.RuntimeKey;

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
            m_InternalOp.Completed += value;
        }
        remove
        {
            m_InternalOp.Completed -= value;
        }
    }

    /// <summary>
    /// A handle that holds no load: moves on at once, and releasing it does nothing.
    /// </summary>
    public static readonly SpriteAsyncOperationHandle DUMMY = default;

    /// <summary>
    /// For a load started without an asset reference (by address).
    /// </summary>
    public SpriteAsyncOperationHandle(AsyncOperationHandle<Sprite> operationHandle) : this(null, operationHandle)
    {
    }

    public SpriteAsyncOperationHandle(AssetReferenceT<Sprite> assetReference, AsyncOperationHandle<Sprite> operationHandle)
    {
        m_assetReference = assetReference;
        m_InternalOp = operationHandle;
    }

    /// <summary>
    /// Starts loading the sprite into the image.
    /// </summary>
    public SpriteAsyncOperationHandle(AssetReferenceT<Sprite> assetReference, UnityEngine.UI.Image image) : this()
    {
        Reset(image, assetReference);
    }

    public static implicit operator AsyncOperationHandle(SpriteAsyncOperationHandle handle) => handle.m_InternalOp;

    /// <summary>
    /// Keeps a coroutine waiting while the load runs.
    /// </summary>
    public bool MoveNext()
    {
        return !m_InternalOp.IsDone;
    }

    public void Reset()
    {
    }

    /// <summary>
    /// Releases the current load and loads the sprite into the image; a null image or reference only releases.
    /// </summary>
    public void Reset(UnityEngine.UI.Image image, AssetReferenceT<Sprite> sprite)
    {
        Release();
        this = default;
        if (image == null || sprite == null || !sprite.RuntimeKeyIsValid())
            return;
        m_assetReference = sprite;
        m_InternalOp = sprite.LoadAssetAsync();
        Action<AsyncOperationHandle<Sprite>> apply = op =>
        {
            if (image != null && op.Status == AsyncOperationStatus.Succeeded)
                image.sprite = op.Result;
        };
        if (m_InternalOp.IsDone)
            apply(m_InternalOp);
        else
            m_InternalOp.Completed += apply;
    }

    public bool Equals(SpriteAsyncOperationHandle other)
    {
        return m_InternalOp.Equals(other.m_InternalOp);
    }

    /// <summary>
    /// Lets a handle be compared with an asset reference, not only another handle.
    /// </summary>
    public bool Equals(AssetReferenceT<Sprite> other)
    {
        return m_assetReference == other;
    }

    public override bool Equals(object obj)
    {
        return obj is SpriteAsyncOperationHandle other && Equals(other);
    }

    /// <summary>
    /// Must stay consistent with Equals so handles work as dictionary or set keys.
    /// </summary>
    public override int GetHashCode()
    {
        return m_InternalOp.GetHashCode();
    }

    /// <summary>
    /// Gives the loaded sprite back; a handle that holds no load does nothing.
    /// </summary>
    public void Release()
    {
        if (m_InternalOp.IsValid())
            m_InternalOp.Release();
    }

    public void Dispose() => Release();

    /// <summary>
    /// Loads the sprite at the address into this handle, giving back the load it held; the sprite
    /// when the load has already finished, else null until it does.
    /// </summary>
    public Sprite LoadAndCacheAsset(string address)
    {
        Release();
        m_assetReference = null;
        m_InternalOp = UnityEngine.AddressableAssets.Addressables.LoadAssetAsync<Sprite>(address);
        return Sprite;
    }

    public bool IsValid() => m_InternalOp.IsValid();

    /// <summary>
    /// The handle's load as a future: the sprite when it succeeds, its exception when it fails.
    /// </summary>
    public Future<Sprite> LoadAssetAsFuture()
    {
        AsyncOperationHandle<Sprite> operation = m_InternalOp;
        return new Future<Sprite>((onValue, onError) => operation.Completed += op =>
        {
            if (op.Status == AsyncOperationStatus.Succeeded)
                onValue?.Invoke(op.Result);
            else
                onError?.Invoke(op.OperationException);
        });
    }

    /// <summary>
    /// Loads the sprite the reference names into this handle, giving back the load it held.
    /// </summary>
    public void LoadFromAddressableRoomSpriteAsync(AssetReferenceT<Sprite> reference)
    {
        Release();
        m_assetReference = reference;
        m_InternalOp = reference != null ? UnityEngine.AddressableAssets.Addressables.LoadAssetAsync<Sprite>(reference.RuntimeKey) : default;
    }

    /// <summary>
    /// Run with the sprite when the current load succeeds (at once when it already has); a
    /// handler added to a handle that holds no load is never run.
    /// </summary>
    public event Action<BELLENOSprite> OnComplete
    {
        add
        {
            if (!m_InternalOp.IsValid() || value == null)
                return;
            m_InternalOp.Completed += op =>
            {
                if (op.Status == AsyncOperationStatus.Succeeded)
                    value(new BELLENOSprite(op.Result));
            };
        }
        remove
        {
        }
    }

    /// <summary>
    /// Whether the load finished with a sprite.
    /// </summary>
    public bool Valid => Sprite != null;
}
