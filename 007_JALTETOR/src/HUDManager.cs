using System;
using System.Collections.Generic;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// The in-level HUD: keeps the open HUD elements, which one has focus, and the HUD's visibility.
    /// One exists while a level's HUD is loaded.
    /// </summary>
    public class HUDManager : MonoBehaviour
    {
        public static HUDManager Instance { get; private set; }

        public static bool Exists => Instance != null;

        private readonly List<IHUDElement> _elements = new List<IHUDElement>();

        private IHUDElement _focusedElement;

        private bool _actorRenderersVisible = true;

        public event Action<IHUDElement> OnHudFocusChanged;

        public bool ChatBoxOpen { get; private set; }

        public bool IsBoundObjectBeingHeld { get; private set; }

        public bool IsHUDVisible { get; private set; } = true;

        /// <summary>
        /// The overlay menu, which tells which overlay features are on.
        /// </summary>
        public OverlayMenu OverlayMenu2D { get; set; }

        public ChatControl ChatControl { get; set; }

        /// <summary>
        /// The tool menu in use, or null.
        /// </summary>
        private MenuBase _activeToolUI;

        public bool IsHireMenuOpen { get; private set; }

        private readonly HashSet<AbstractMenu2D.MenuType> _openMenus2D = new HashSet<AbstractMenu2D.MenuType>();

        public MenuBase GetActiveToolUI() => _activeToolUI;

        /// <summary>
        /// The HUD manager; throws when no level HUD is loaded.
        /// </summary>
        public static HUDManager GetOrThrow() => Instance ?? throw new InvalidOperationException("No HUDManager is loaded.");

        /// <summary>
        /// The tag of the HUD shown, or null when none is.
        /// </summary>
        public string CurrentHUD { get; private set; }

        public void ChangeHUD(HUDDefinition definition) => CurrentHUD = definition?.Tag;

        public void CloseHUD() => CurrentHUD = null;

        public void ToggleHireMenu(bool open)
        {
            IsHireMenuOpen = open;
        }

        /// <summary>
        /// Opens or closes one of the 2D menus.
        /// </summary>
        public void ToggleMenu(AbstractMenu2D.MenuType menu, bool open)
        {
            if (open)
                _openMenus2D.Add(menu);
            else
                _openMenus2D.Remove(menu);
        }

        private void Awake()
        {
            Instance = this;
        }

        private void OnDestroy()
        {
            if (Instance == this)
                Instance = null;
        }

        public void AddElement(IHUDElement element)
        {
            if (element == null || _elements.Contains(element))
                return;
            _elements.Add(element);
            if (element.ShouldFocusOnOpen)
                SetFocus(element);
        }

        public void RemoveElement(IHUDElement element)
        {
            if (!_elements.Remove(element))
                return;
            if (_focusedElement == element)
                SetFocus(_elements.Count > 0 ? _elements[_elements.Count - 1] : null);
        }

        private void SetFocus(IHUDElement element)
        {
            if (_focusedElement == element)
                return;
            _focusedElement = element;
            OnHudFocusChanged?.Invoke(element);
        }

        public void SetHUDVisibility(bool visible)
        {
            IsHUDVisible = visible;
            gameObject.SetActive(visible);
        }

        public void StopHoldingObject(bool placeObject, bool playSound)
        {
            IsBoundObjectBeingHeld = false;
        }

        public void ToggleActorRenderers(bool visible)
        {
            _actorRenderersVisible = visible;
        }

        /// <summary> The alpha the actors are drawn with; SetActorsAlphaToZero hides them. </summary>
        public float ActorsAlpha { get; private set; } = 1f;

        public void SetActorsAlphaToZero() => ActorsAlpha = 0f;

        /// <summary>
        /// The element that holds the HUD's input until it lets go (null for none).
        /// </summary>
        private IHUDElement _modalFocus;

        /// <summary>
        /// The last floating message shown over the HUD.
        /// </summary>
        public static string CurrentFloatingText { get; private set; }

        public static void FloatingText(BELLENO.Core.Localisation.LocalisedString text)
        {
            CurrentFloatingText = text;
        }

        public bool IsModalFocused(IHUDElement element)
        {
            return element != null && _modalFocus == element;
        }

        public void SetModalFocus(IHUDElement element)
        {
            _modalFocus = element;
            if (element != null)
                SetFocus(element);
        }

        /// <summary>
        /// Asks every open element to close and drops the modal focus.
        /// </summary>
        public void CloseAll()
        {
            _modalFocus = null;
            foreach (IHUDElement element in _elements.ToArray())
                if (element.IsOpen)
                    element.OnHUDRequestClose(null);
        }

        /// <summary>
        /// The calendar bar of the HUD and the prompt telling how to leave the current mode.
        /// </summary>
        public TimelineUI Timeline;

        public BELLENO.Game.PlatformActionImage EscapeHelpBox;

        public void SetTimelineVisible(bool visible)
        {
            if (Timeline != null)
                Timeline.gameObject.SetActive(visible);
        }

        /// <summary>
        /// The HUD's own panels that widgets open by kind.
        /// </summary>
        public enum CustomContextType
        {
            StaffInRoom,
            StaffInRoomSelect
        }

        private readonly Dictionary<CustomContextType, HUDContext> _customContexts = new Dictionary<CustomContextType, HUDContext>();

        private readonly HUDContext _list = new HUDContext();

        /// <summary>
        /// The screen rect (0..1) that the HUD keeps input from.
        /// </summary>
        public Rect BlockRect { get; set; }

        /// <summary>
        /// The panel of the kind; the HUD's list when it is open as that kind.
        /// </summary>
        public HUDContext GetCustomContext(CustomContextType type)
        {
            if (_list.IsActive && _list.ContextType == type)
                return _list;
            if (!_customContexts.TryGetValue(type, out HUDContext context))
                _customContexts[type] = context = new HUDContext();
            return context;
        }

        public void CloseCustomContext(CustomContextType type) => GetCustomContext(type).Close();

        public HUDContext GetList() => _list;

        public void CloseBlockingMenus()
        {
            foreach (IHUDElement element in _elements.ToArray())
                if (element.IsOpen && element.ShouldCloseOtherMenus)
                    element.OnHUDRequestClose(null);
        }
    }
}
