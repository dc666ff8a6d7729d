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

        public static HUDManager IfExists => Instance;

        private readonly List<IHUDElement> _elements = new List<IHUDElement>();

        private IHUDElement _focusedElement;

        private bool _actorRenderersVisible = true;

        public event Action<IHUDElement> OnHudFocusChanged;

        public bool ChatBoxOpen { get; private set; }

        public bool IsBoundObjectBeingHeld { get; private set; }

        public bool IsHUDVisible { get; private set; } = true;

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

        public void CloseBlockingMenus()
        {
            foreach (IHUDElement element in _elements.ToArray())
                if (element.IsOpen && element.ShouldCloseOtherMenus)
                    element.OnHUDRequestClose(null);
        }
    }
}
