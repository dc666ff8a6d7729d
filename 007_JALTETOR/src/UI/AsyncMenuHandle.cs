using System;
using UnityEngine;
using UnityEngine.AddressableAssets;

namespace JALTETOR.UI
{
    /// <summary>
    /// A menu that is loaded on demand: callers hold the handle, Load instantiates the menu's prefab,
    /// OnLoaded tells them when it is there, and Release destroys it again.
    /// </summary>
    [Serializable]
    public class AsyncMenuHandle
    {
        [SerializeField]
        private AssetReferenceGameObject _menuReference;

        private bool _loading;

        public MenuBase Menu { get; private set; }

        public bool IsLoaded => Menu != null;

        public event Action<AsyncMenuHandle, MenuBase> OnLoaded;

        public void Load()
        {
            if (IsLoaded || _loading || _menuReference == null)
                return;
            _loading = true;
            _menuReference.InstantiateAsync().Completed += handle =>
            {
                _loading = false;
                Menu = handle.Result != null ? handle.Result.GetComponent<MenuBase>() : null;
                if (Menu != null)
                {
                    Menu.Owner = this;
                    OnLoaded?.Invoke(this, Menu);
                }
            };
        }

        public void Release()
        {
            if (!IsLoaded)
                return;
            _menuReference.ReleaseInstance(Menu.gameObject);
            Menu = null;
        }

        /// <summary>
        /// The loading of the menu's assets.
        /// </summary>
        public LoadingAssets GetLoadingAssets => new LoadingAssets(this);

        public readonly struct LoadingAssets
        {
            private readonly AsyncMenuHandle _handle;

            public LoadingAssets(AsyncMenuHandle handle)
            {
                _handle = handle;
            }

            public bool IsLoading() => _handle._loading;
        }

        public void HandleForceCloseInteractions() { }
    }
}
