// Stand-in for UnityEngine.AddressableAssets.Addressables, not the real one: only the members this project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.AddressableAssets.ResourceLocators;
using UnityEngine.ResourceManagement;
using UnityEngine.ResourceManagement.AsyncOperations;
using UnityEngine.ResourceManagement.ResourceLocations;
using UnityEngine.ResourceManagement.ResourceProviders;
using UnityEngine.SceneManagement;

namespace UnityEngine.AddressableAssets
{
    /// <summary>
    /// Loads assets by key through the catalogs added with AddResourceLocator; the project ships no
    /// catalog, so a key that no catalog holds fails its handle with an InvalidKeyException, as an
    /// unknown key does in Unity. Every load completes at once. A location's Data is the asset it
    /// stands for (this stand-in has no bundles to read). Releasing the last handle of a load frees
    /// it (an instance is destroyed); loading a scene loads it in SceneManager.
    /// </summary>
    public static class Addressables
    {
        public enum MergeMode
        {
            None = 0,
            UseFirst = 0,
            Union = 1,
            Intersection = 2
        }

        private static readonly List<IResourceLocator> _locators = new List<IResourceLocator> { ShippedPrefabs() };
        private static readonly Dictionary<object, IAsyncOperation> _resultToOperation = new Dictionary<object, IAsyncOperation>(ReferenceEqualityComparer.Instance);

        public static ResourceManager ResourceManager { get; } = new ResourceManager();

        public static IEnumerable<IResourceLocator> ResourceLocators => _locators;

        /// <summary>
        /// The catalog hash and remote catalog location are ignored here. The locator is only
        /// appended, and it is searched after the ones added before it.
        /// </summary>
        public static void AddResourceLocator(IResourceLocator locator, string localCatalogHash = null, IResourceLocation remoteCatalogLocation = null) => _locators.Add(locator);

        /// <summary>
        /// The catalog of the prefab and asset files shipped in the program's "prefabs" folder, and of
        /// the files in its "Resources" folder that give an address (the same asset Resources.Load
        /// finds), each under the keys its file gives.
        /// </summary>
        private static IResourceLocator ShippedPrefabs()
        {
            ResourceLocationMap map = new ResourceLocationMap("Prefabs");
            List<string> files = new List<string>();
            string folder = System.IO.Path.Combine(AppContext.BaseDirectory, "prefabs");
            if (System.IO.Directory.Exists(folder))
                files.AddRange(System.IO.Directory.GetFiles(folder, "*.json"));
            if (System.IO.Directory.Exists(Resources.Folder))
                files.AddRange(System.IO.Directory.GetFiles(Resources.Folder, "*.json", System.IO.SearchOption.AllDirectories));
            foreach (string file in files)
            {
                try
                {
                    bool asset = file.EndsWith(PrefabFile.AssetExtension);
                    if (!asset && !file.EndsWith(PrefabFile.Extension))
                        continue;
                    List<string> keys = PrefabFile.Addresses(file);
                    if (keys.Count == 0)
                        continue;
                    object data;
                    if (file.StartsWith(Resources.Folder))
                        data = Resources.Load(System.IO.Path.GetRelativePath(Resources.Folder, file).Replace(asset ? PrefabFile.AssetExtension : PrefabFile.Extension, ""));
                    else
                        data = asset ? PrefabFile.LoadAsset(file) : PrefabFile.Load(file);
                    ResourceLocationBase location = new ResourceLocationBase(keys[0], file, "PrefabFile", data.GetType()) { Data = data };
                    foreach (string key in keys)
                        map.Add(key, location);
                }
                catch (Exception e)
                {
                    Debug.LogError($"Prefab {file} not loaded: {e.Message}");
                }
            }
            return map;
        }

        private static object Evaluate(object key) => key is IKeyEvaluator evaluator ? evaluator.RuntimeKey : key;

        private static bool Locate(object key, Type type, out IList<IResourceLocation> locations)
        {
            key = Evaluate(key);
            foreach (IResourceLocator locator in _locators)
                if (locator.Locate(key, type, out locations))
                    return true;
            locations = null;
            return false;
        }

        private static AsyncOperationHandle<TObject> Track<TObject>(CompletedOperation<TObject> operation, Action onDestroy = null)
        {
            object result = operation.Result;
            if (operation.Status == AsyncOperationStatus.Succeeded && result != null)
                _resultToOperation[result] = operation;
            operation.OnDestroy = () =>
            {
                if (result != null && _resultToOperation.TryGetValue(result, out IAsyncOperation tracked) && tracked == operation)
                    _resultToOperation.Remove(result);
                onDestroy?.Invoke();
            };
            return operation.Handle;
        }

        public static AsyncOperationHandle<TObject> LoadAssetAsync<TObject>(object key)
        {
            key = Evaluate(key);
            if (!Locate(key, typeof(TObject), out IList<IResourceLocation> locations))
            {
                CompletedOperation<TObject> failed = new CompletedOperation<TObject>($"Resource<{typeof(TObject).Name}>({key})");
                failed.Complete(default, false, new InvalidKeyException(key, typeof(TObject)));
                return failed.Handle;
            }
            return LoadAssetAsync<TObject>(locations[0]);
        }

        public static AsyncOperationHandle<TObject> LoadAssetAsync<TObject>(IResourceLocation location)
        {
            CompletedOperation<TObject> operation = new CompletedOperation<TObject>($"Resource<{typeof(TObject).Name}>({location.InternalId})");
            if (location.Data is TObject asset)
                operation.Complete(asset, true, (Exception)null);
            else
                operation.Complete(default, false, new Exception($"Unable to load asset of type {typeof(TObject)} from location {location}."));
            return Track(operation);
        }

        public static AsyncOperationHandle<IList<TObject>> LoadAssetsAsync<TObject>(object key, Action<TObject> callback, bool releaseDependenciesOnFailure = true)
        {
            if (key is IEnumerable keys && key is not string)
                return LoadAssetsAsync(keys, callback, MergeMode.Union, releaseDependenciesOnFailure);
            return LoadAssetsAsync(new[] { key }, callback, MergeMode.Union, releaseDependenciesOnFailure);
        }

        /// <summary>Loads every asset the keys' locations give, merged as mode says, calling callback on each.</summary>
        public static AsyncOperationHandle<IList<TObject>> LoadAssetsAsync<TObject>(IEnumerable keys, Action<TObject> callback, MergeMode mode, bool releaseDependenciesOnFailure = true)
        {
            CompletedOperation<IList<TObject>> operation = new CompletedOperation<IList<TObject>>($"Resources<{typeof(TObject).Name}>");
            List<IResourceLocation> merged = null;
            foreach (object key in keys)
            {
                if (!Locate(key, typeof(TObject), out IList<IResourceLocation> found))
                {
                    if (mode == MergeMode.Union && merged != null)
                        continue;
                    operation.Complete(null, false, new InvalidKeyException(Evaluate(key), typeof(TObject)));
                    return operation.Handle;
                }
                if (merged == null)
                    merged = found.ToList();
                else if (mode == MergeMode.Union)
                    merged.AddRange(found.Where(l => !merged.Contains(l)));
                else if (mode == MergeMode.Intersection)
                    merged = merged.Where(found.Contains).ToList();
            }
            if (merged == null || merged.Count == 0)
            {
                operation.Complete(null, false, new InvalidKeyException(null, typeof(TObject)));
                return operation.Handle;
            }
            List<TObject> results = new List<TObject>();
            foreach (IResourceLocation location in merged)
            {
                if (location.Data is TObject asset)
                {
                    results.Add(asset);
                    callback?.Invoke(asset);
                }
                else if (releaseDependenciesOnFailure)
                {
                    operation.Complete(null, false, new Exception($"Unable to load asset of type {typeof(TObject)} from location {location}."));
                    return operation.Handle;
                }
                else
                    results.Add(default);
            }
            operation.Complete(results, true, (Exception)null);
            return Track(operation);
        }

        /// <summary>
        /// trackHandle is ignored: every instance is tracked, so ReleaseInstance(GameObject) always
        /// finds it. Unity finds it only when trackHandle is true.
        /// </summary>
        public static AsyncOperationHandle<GameObject> InstantiateAsync(object key, Transform parent = null, bool instantiateInWorldSpace = false, bool trackHandle = true) =>
            Instantiate(key, prefab => Object.Instantiate(prefab, parent, instantiateInWorldSpace));

        public static AsyncOperationHandle<GameObject> InstantiateAsync(object key, Vector3 position, Quaternion rotation, Transform parent = null, bool trackHandle = true) =>
            Instantiate(key, prefab => Object.Instantiate(prefab, position, rotation, parent));

        private static AsyncOperationHandle<GameObject> Instantiate(object key, Func<GameObject, GameObject> instantiate)
        {
            AsyncOperationHandle<GameObject> prefabHandle = LoadAssetAsync<GameObject>(key);
            CompletedOperation<GameObject> operation = new CompletedOperation<GameObject>($"InstanceOperation({Evaluate(key)})");
            if (prefabHandle.Status != AsyncOperationStatus.Succeeded)
            {
                operation.Complete(null, false, prefabHandle.OperationException);
                if (prefabHandle.IsValid())
                    prefabHandle.Release();
                return operation.Handle;
            }
            GameObject instance = instantiate(prefabHandle.Result);
            operation.Complete(instance, true, (Exception)null);
            return Track(operation, () =>
            {
                if (instance != null)
                    Object.Destroy(instance);
                if (prefabHandle.IsValid())
                    prefabHandle.Release();
            });
        }

        /// <summary>Loads the scene named by the key in SceneManager; releasing the handle unloads it.</summary>
        public static AsyncOperationHandle<SceneInstance> LoadSceneAsync(object key, LoadSceneMode loadMode = LoadSceneMode.Single, bool activateOnLoad = true, int priority = 100)
        {
            // activateOnLoad and priority are ignored: the scene loads at once and is always
            // activated. In Unity, false leaves the scene waiting for ActivateAsync.
            string sceneName = Evaluate(key)?.ToString();
            CompletedOperation<SceneInstance> operation = new CompletedOperation<SceneInstance>($"Scene({sceneName})");
            if (string.IsNullOrEmpty(sceneName))
            {
                operation.Complete(default, false, new InvalidKeyException(key, typeof(SceneInstance)));
                return operation.Handle;
            }
            SceneManager.LoadScene(sceneName, loadMode);
            Scene scene = SceneManager.GetSceneAt(SceneManager.sceneCount - 1);
            operation.Complete(new SceneInstance { Scene = scene }, true, (Exception)null);
            operation.OnDestroy = () =>
            {
                if (scene.isLoaded)
                    SceneManager.UnloadSceneAsync(scene);
            };
            return operation.Handle;
        }

        public static AsyncOperationHandle<SceneInstance> UnloadSceneAsync(AsyncOperationHandle handle, bool autoReleaseHandle = true)
        {
            // The handle comes back already complete, and the unload started in SceneManager is
            // not waited on. In Unity the handle completes only when the unload does.
            AsyncOperationHandle<SceneInstance> loaded = handle.Convert<SceneInstance>();
            SceneInstance instance = loaded.Result;
            if (instance.Scene.isLoaded)
                SceneManager.UnloadSceneAsync(instance.Scene);
            if (autoReleaseHandle)
                loaded.Release();
            return ResourceManager.CreateCompletedOperation(instance, null);
        }

        public static void Release<TObject>(TObject obj)
        {
            if (obj != null && _resultToOperation.TryGetValue(obj, out IAsyncOperation operation))
                operation.DecrementReferenceCount();
            else
                Debug.LogError("Addressables.Release was called on an object that Addressables was not previously aware of.  Thus nothing is being released");
        }

        public static void Release<TObject>(AsyncOperationHandle<TObject> handle) => handle.Release();

        public static void Release(AsyncOperationHandle handle) => handle.Release();

        public static bool ReleaseInstance(GameObject instance)
        {
            if (instance == null || !_resultToOperation.TryGetValue(instance, out IAsyncOperation operation))
                return false;
            operation.DecrementReferenceCount();
            return true;
        }

        public static bool ReleaseInstance(AsyncOperationHandle handle)
        {
            if (!handle.IsValid())
                return false;
            handle.Release();
            return true;
        }

        public static bool ReleaseInstance(AsyncOperationHandle<GameObject> handle)
        {
            handle.Release();
            return true;
        }
    }
}
