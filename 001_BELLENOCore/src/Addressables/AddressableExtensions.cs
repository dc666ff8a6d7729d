using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.ResourceManagement.AsyncOperations;

namespace BELLENO.Core.Addressables;

public static class AddressableExtensions
{
    /// <summary>
    /// Being an extension, it can be called on a null reference without an exception at the call.
    /// </summary>
    public static bool IsSet(this AssetReference assetRef)
    {
        return default;
    }

    /// <summary>
    /// i is passed by ref, so changes made here carry into the caller's next call.
    /// </summary>
    public static T GetEntry<T>(
        this AssetReferenceT<T> assetReference,
        IList<Object> result,
        Dictionary<string, object> cache,
        ref int i)
        where T : Object
    {
        return default;
    }

    public static T GetEntry<T>(
        this AssetReferenceT<T> assetReference,
        IList<Object> result,
        ref int i)
        where T : Object
    {
        return default;
    }

    public static T GetEntry<T>(
        this AssetReference assetReference,
        IList<Object> result,
        ref int i)
        where T : Object
    {
        return default;
    }

    /// <summary>
    /// T is unconstrained here, unlike GetEntry.
    /// </summary>
    public static T GetEntryComponent<T>(this AssetReference assetReference, IList<Object> result, ref int i)
    {
        return default;
    }

    public static bool IsValidAndDone<T>(this AsyncOperationHandle<T> asyncOperationHandle)
    {
        return default;
    }

    /// <summary>
    /// Starts loading the icon into the image (cleared first when clearImage); an unset icon shows
    /// the sprite at fallbackPath instead. onLoaded gets the sprite once the load is done.
    /// </summary>
    public static SpriteAsyncOperationHandle TrySetIconNow(this AssetReferenceT<Sprite> icon, UnityEngine.UI.Image image, string fallbackPath, System.Action<Sprite> onLoaded = null, bool clearImage = false)
    {
        if (image != null && clearImage)
            image.sprite = null;
        if (icon == null || !icon.RuntimeKeyIsValid())
        {
            if (image != null && !string.IsNullOrEmpty(fallbackPath))
                image.sprite = Resources.Load<Sprite>(fallbackPath);
            return default;
        }
        SpriteAsyncOperationHandle handle = new SpriteAsyncOperationHandle(icon, image);
        if (onLoaded != null)
            handle.Completed += op => onLoaded(op.Result);
        return handle;
    }

    /// <summary>
    /// As TrySetIconNow; the image takes the icon when its load completes.
    /// </summary>
    public static SpriteAsyncOperationHandle TrySetIconLater(this AssetReferenceT<Sprite> icon, UnityEngine.UI.Image image, string fallbackPath, System.Action<Sprite> onLoaded = null, bool clearImage = false)
    {
        return icon.TrySetIconNow(image, fallbackPath, onLoaded, clearImage);
    }

    /// <summary>
    /// The loaded sprite with the given name; null when none is loaded.
    /// </summary>
    public static Sprite FindAssetSprite(this Sprite sprite, string name)
    {
        if (sprite != null && sprite.name == name)
            return sprite;
        return System.Array.Find(Resources.FindObjectsOfTypeAll<Sprite>(), s => s != null && s.name == name);
    }
}
