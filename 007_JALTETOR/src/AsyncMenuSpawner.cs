/*
 * Holds the inspector settings for one menu (a preloader prefab, an addressable base prefab and a
 * load type) and exposes them read-only. LoadAssetAsync starts an Addressables load of the base
 * prefab and hands the caller the operation handle.
 */
using System.Collections.Generic;
using I2.Loc;
using System;
using UnityEngine;
using UnityEngine.Serialization;
using UnityEngine.AddressableAssets;
using UnityEngine.SceneManagement;
using JALTETOR.UI;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Unity.Entities;
using UnityEngine.ResourceManagement.ResourceProviders;
using BELLENO.Core;
using BELLENO.Core.Serialisation;

namespace JALTETOR
{
    public class AsyncMenuSpawner : MonoBehaviour
    {
        [SerializeField] private GameObject _preloaderPrefab;
        /// <summary>
        /// FormerlySerializedAs lets data saved under the name _menuPrefab still deserialize into
        /// this field.
        /// </summary>
        [SerializeField, FormerlySerializedAs("_menuPrefab")] AssetReferenceGameObject _basePrefab;
        [SerializeField, FormerlySerializedAs("_createWhere")] private AsyncMenuLoadType _loadType;

        [SerializeField]
        private List<SpawnData> Content;

        public AsyncMenuLoadType LoadType => _loadType;

        public GameObject PreloaderPrefab => _preloaderPrefab;


        /// <summary>
        /// Pairs a seasonal content pack with a prefab reference; Serializable lets Unity show and
        /// save it inside the Content list.
        /// </summary>
        [System.Serializable]
        public struct SpawnData
        {
            
            public SeasonalContentManager.ContentPack Content;
            
            public AssetReferenceT<GameObject> Prefab;
        }

        public AssetReferenceT<GameObject> GetPrefabAssetReference()
        {
            return _basePrefab;
        }

        public void SpawnMenu() { }

        /// <summary>
        /// Starts loading the menu prefab; the handle can be yielded on until it is loaded.
        /// </summary>
        public UnityEngine.ResourceManagement.AsyncOperations.AsyncOperationHandle<GameObject> LoadAssetAsync()
        {
            // Each call issues a separate load that adds a reference count on the asset, so each
            // returned handle needs its own Addressables release.
            return Addressables.LoadAssetAsync<GameObject>(GetPrefabAssetReference());
        }
    }
}
