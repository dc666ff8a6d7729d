using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using UnityEngine;
using BELLENO.Core.UI;
using static BELLENO.Core.PlatformUtils;

namespace JALTETOR
{
    /// <summary>
    /// Opens and closes the game's menus. Menus are found in the scene by type (or by path, for
    /// menus loaded by name) and shown by activating their game object; the manager keeps the
    /// open ones in order, with the callback to run when each closes.
    /// </summary>
    public class UIManager : SingletonMonoBehaviour<UIManager>
    {
        private readonly List<Component> _openMenus = new List<Component>();
        private readonly Dictionary<Component, Action<IHUDElement>> _onClosed = new Dictionary<Component, Action<IHUDElement>>();
        private readonly Dictionary<string, Component> _menusByPath = new Dictionary<string, Component>();

        /// <summary> Spawns UI widgets by type and keeps them. </summary>
        public class WidgetSpawner
        {
            public List<Component> Spawned { get; } = new List<Component>();

            public T Get<T>() where T : Component
            {
                T widget = new GameObject(typeof(T).Name).AddComponent<T>();
                Spawned.Add(widget);
                return widget;
            }
        }

        public WidgetSpawner ButtonRegistry { get; } = new WidgetSpawner();

        /// <summary> The icons shown beside a student's activity when no activity gives its own. </summary>
        public UnityEngine.AddressableAssets.AssetReferenceAtlasedSprite DistractedIcon;
        public UnityEngine.AddressableAssets.AssetReferenceAtlasedSprite GoingIcon;
        public UnityEngine.AddressableAssets.AssetReferenceAtlasedSprite WorkingIcon;

        /// <summary> The kind of controller the menus are being driven with. </summary>
        public ControllerType CurrentMenuController { get; set; }

        /// <summary> Menus that can be opened by path (see <see cref="OpenMenu(string, object, bool)"/>). </summary>
        public void RegisterMenu(string path, Component menu) => _menusByPath[path] = menu;

        public T GetMenu<T>() where T : Component
        {
            foreach (var menu in _openMenus)
                if (menu is T open)
                    return open;
            return UnityEngine.Object.FindObjectOfType<T>(true);
        }

        public bool IsMenuPicked(Component menu) => menu != null && _openMenus.Contains(menu);

        public T OpenMenu<T>(bool closeOthers = true, Action<IHUDElement> onClosed = null) where T : Component
        {
            T menu = GetMenu<T>();
            if (menu != null)
                Open(menu, closeOthers, onClosed);
            return menu;
        }

        public T OpenMenu<T>(T menu, string context, bool? closeOthers = null, bool setFocus = false, bool force = false) where T : Component
        {
            if (menu != null && (force || !_openMenus.Contains(menu)))
                Open(menu, closeOthers ?? (menu as IHUDElement)?.ShouldCloseOtherMenus ?? false, null);
            return menu;
        }

        /// <summary> Opens the menu registered under path without closing others; false when none is. </summary>
        public bool RequestOpenUi(string path, out Component menu)
        {
            menu = OpenMenu(path, null, false);
            return menu != null;
        }

        public Component OpenMenu(string path, object menuParams, bool closeOthers)
        {
            if (path == null || !_menusByPath.TryGetValue(path, out var menu) || menu == null)
                return null;
            Open(menu, closeOthers, null);
            return menu;
        }

        private void Open(Component menu, bool closeOthers, Action<IHUDElement> onClosed)
        {
            if (closeOthers)
                CloseAnyBlockingMenus();
            _openMenus.Remove(menu);
            _openMenus.Add(menu);
            if (onClosed != null)
                _onClosed[menu] = onClosed;
            menu.gameObject.SetActive(true);
        }

        /// <summary> Closes a menu given as the component or as its HUD element. </summary>
        public void CloseMenu(object menu, bool immediate = false)
        {
            var component = menu as Component ?? (menu as IHUDElement)?.gameObject?.GetComponent<Component>();
            int index = _openMenus.FindIndex(m => ReferenceEquals(m, menu) || (component != null && m == component)
                                               || (menu is IHUDElement e && m.gameObject == e.gameObject));
            if (index < 0)
                return;
            var open = _openMenus[index];
            _openMenus.RemoveAt(index);
            open.gameObject.SetActive(false);
            if (_onClosed.TryGetValue(open, out var onClosed))
            {
                _onClosed.Remove(open);
                onClosed?.Invoke(open as IHUDElement);
            }
            (open as IHUDElement)?.OnElementClose?.Invoke();
        }

        public void CloseMenu<T>() where T : Component
        {
            foreach (var menu in _openMenus.ToArray())
                if (menu is T)
                    CloseMenu(menu);
        }

        /// <summary> A menu blocks the others when it asks to close them on opening. </summary>
        private static bool IsBlocking(Component menu) => (menu as IHUDElement)?.ShouldCloseOtherMenus ?? true;

        public bool AnyBlockingMenusOpen() => _openMenus.Exists(IsBlocking);

        /// <summary> Moves the navigation focus to the button. </summary>
        public void SetSelectedButton(BELLENO.Core.UI.UIButton button) => UINavigationManager.SetFocus(button);

        /// <summary> Whether the inspector menu may open now: not while a blocking menu is open. </summary>
        public bool CanOpenMenu(EInspectorMenu menu) => !AnyBlockingMenusOpen();

        /// <summary>
        /// The menus open now, the last opened last.
        /// </summary>
        public IReadOnlyList<Component> OpenMenus => _openMenus;

        public void CloseAnyBlockingMenus()
        {
            foreach (var menu in _openMenus.ToArray())
                if (IsBlocking(menu))
                    CloseMenu(menu);
        }

        /// <summary> Closes every open menu but the DLC status menu. </summary>
        public void CloseAllMenuPreservingDLCStatusMenu()
        {
            foreach (var menu in _openMenus.ToArray())
                if (menu.GetType().Name != "DLCStatusMenu")
                    CloseMenu(menu);
        }

        /// <summary> The open menus that show an item (the inspector menus of items). </summary>
        public int CountItemMenus() => _openMenus.FindAll(m => m is InspectorMenuItem).Count;

        /// <summary> The message popup open now, if any. </summary>
        public Message CurrentMessage { get; private set; }

        /// <summary> Opens the message popup for a definition; the callback gets this manager once it shows. </summary>
        public void DisplayMessage(MessagePopupDefinition definition, Action<UIManager> onShown, Func<int, bool> onResponse = null)
        {
            if (definition == null)
                return;
            if (onResponse != null)
                definition.Response = onResponse;
            onShown?.Invoke(this);
        }

        /// <summary> The hub menu's navigation focus (set by the hub menu). </summary>
        public static UINavigationFocus HubMenu { get; set; }

        private static UINavigationFocus _focus;
        private static object _focusOwner;
        private static CursorManager.CursorType _cursorState;

        /// <summary> Gives menu input to a focus (null: input goes to the world), with who asked. </summary>
        public static void SetMenu(UINavigationFocus focus, object owner = null)
        {
            _focus = focus;
            _focusOwner = owner;
        }

        public static void SetCursorState(CursorManager.CursorType state) => _cursorState = state;

        /// <summary> Opens a sub menu of the hub menu. </summary>
        public static void SelectSubMenu(HubMenuUI.ESubMenu subMenu, object context)
        {
            var hub = UnityEngine.Object.FindObjectOfType<HubMenuUI>(true);
            if (hub != null)
                hub.TryOpenSubMenu(subMenu, false);
        }

        /// <summary> Closes the top open menu of the given type. </summary>
        public static void PopPanel<T>() where T : Component
        {
            var manager = Instance;
            if (manager == null)
                return;
            for (int i = manager._openMenus.Count - 1; i >= 0; i--)
            {
                if (manager._openMenus[i] is T)
                {
                    manager.CloseMenu(manager._openMenus[i]);
                    return;
                }
            }
        }
    }
}
