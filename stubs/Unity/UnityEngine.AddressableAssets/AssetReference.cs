// Stand-in for UnityEngine.AddressableAssets.AssetReference, not the real one: only the members this project calls.
using System;
using UnityEngine.ResourceManagement.AsyncOperations;
using UnityEngine.ResourceManagement.ResourceProviders;
using UnityEngine.SceneManagement;

namespace UnityEngine.AddressableAssets
{
    /// <summary>
    /// Names an asset by its GUID (and sub-object), and keeps the handle of its own load: loading twice
    /// without ReleaseAsset is an error, as in Unity.
    /// </summary>
    [Serializable]
    public class AssetReference : IKeyEvaluator
    {
        /// <summary>The asset's GUID; the project sets it directly in object initialisers.</summary>
        [SerializeField]
        public string m_AssetGUID = "";

        [SerializeField]
        private string m_SubObjectName;

        private AsyncOperationHandle m_Operation;

        public AssetReference() { }

        public AssetReference(string guid) { m_AssetGUID = guid; }

        public virtual string AssetGUID => m_AssetGUID;

        public virtual string SubObjectName
        {
            get => m_SubObjectName;
            set => m_SubObjectName = value;
        }

        /// <summary>The GUID, with "[SubObjectName]" after it when a sub-object is named.</summary>
        public virtual object RuntimeKey
        {
            get
            {
                m_AssetGUID ??= string.Empty;
                return string.IsNullOrEmpty(m_SubObjectName) ? m_AssetGUID : $"{m_AssetGUID}[{m_SubObjectName}]";
            }
        }

        public AsyncOperationHandle OperationHandle
        {
            get => m_Operation;
            internal set => m_Operation = value;
        }

        public virtual Object Asset => m_Operation.IsValid() ? m_Operation.Result as Object : null;

        /// <summary>The name of the loaded asset; null until it is loaded.</summary>
        public string Name => Asset != null ? Asset.name : null;

        public bool IsDone => m_Operation.IsDone;

        public bool IsValid() => m_Operation.IsValid();

        /// <summary>Whether the key is a well-formed GUID (a sub-object name after it is allowed).</summary>
        public virtual bool RuntimeKeyIsValid()
        {
            string guid = RuntimeKey.ToString();
            int subObjectIndex = guid.IndexOf('[');
            if (subObjectIndex != -1)
                guid = guid.Substring(0, subObjectIndex);
            return Guid.TryParse(guid, out _);
        }

        public virtual AsyncOperationHandle<TObject> LoadAssetAsync<TObject>()
        {
            AsyncOperationHandle<TObject> result = default;
            if (m_Operation.IsValid())
                Debug.LogError("Attempting to load AssetReference that has already been loaded. Handle is exposed through getter OperationHandle");
            else
            {
                result = Addressables.LoadAssetAsync<TObject>(RuntimeKey);
                m_Operation = result;
            }
            return result;
        }

        public virtual AsyncOperationHandle<SceneInstance> LoadSceneAsync(LoadSceneMode loadMode = LoadSceneMode.Single, bool activateOnLoad = true, int priority = 100)
        {
            AsyncOperationHandle<SceneInstance> result = default;
            if (m_Operation.IsValid())
                Debug.LogError("Attempting to load AssetReference Scene that has already been loaded. Handle is exposed through getter OperationHandle");
            else
            {
                result = Addressables.LoadSceneAsync(RuntimeKey, loadMode, activateOnLoad, priority);
                m_Operation = result;
            }
            return result;
        }

        public virtual AsyncOperationHandle<GameObject> InstantiateAsync(Vector3 position, Quaternion rotation, Transform parent = null) =>
            Addressables.InstantiateAsync(RuntimeKey, position, rotation, parent, true);

        public virtual AsyncOperationHandle<GameObject> InstantiateAsync(Transform parent = null, bool instantiateInWorldSpace = false) =>
            Addressables.InstantiateAsync(RuntimeKey, parent, instantiateInWorldSpace, true);

        public virtual void ReleaseAsset()
        {
            if (!m_Operation.IsValid())
            {
                Debug.LogWarning("Cannot release a null or unloaded asset.");
                return;
            }
            Addressables.Release(m_Operation);
            m_Operation = default;
        }

        /// <summary>Whether the asset at path may be assigned to this reference (the editor's picker asks).</summary>
        public virtual bool ValidateAsset(string path) => true;

        public virtual void ReleaseInstance(GameObject obj) => Addressables.ReleaseInstance(obj);

        public override string ToString() => "[" + m_AssetGUID + "]";
    }
}
