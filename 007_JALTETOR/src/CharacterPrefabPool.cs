/*
 * A pool class derived from SharedPrefabPool in which every method body is empty or returns a
 * constant, so it never loads, hands out or takes back any instance.
 */
using System.Collections.Generic;
using MessagePack;
using BELLENO.Core.Localisation;
using BELLENO.Core.Utils;
using UnityEngine;
using UnityEngine.AddressableAssets;
using UnityEngine.ResourceManagement.AsyncOperations;

namespace JALTETOR;

public class CharacterPrefabPool : SharedPrefabPool
{
    private Dictionary<string, AsyncOperationHandle<GameObject>> _prefabs;
    private CharacterAppearanceConfig _config;

    private void PreloadPrefabs() { }

    public override void Destroy() { }
    
    /// <summary>
    /// This returns null for any asset reference, and ReturnInstance below returns false for any
    /// input.
    /// </summary>
    public GameObject GetInstance(AssetReferenceT<GameObject> assetReference) => null;

    public bool ReturnInstance(AssetReferenceT<GameObject> assetReference, GameObject instance)
    {
        return false;
    }
}
