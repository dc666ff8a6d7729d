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
}
