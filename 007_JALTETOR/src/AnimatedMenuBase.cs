using System.Collections.Generic;
using BELLENO.Core.UI;
using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// A menu that plays an animation when it opens and closes.
    /// </summary>
    public abstract class AnimatedMenuBase : MenuBase
    {
        private RectTransform _rectTransform;

        public RectTransform RectTransform => _rectTransform != null ? _rectTransform : (_rectTransform = transform as RectTransform);

        public bool IsClosed => !IsOpen;

        public bool IsFocused { get; protected set; }

        /// <summary>
        /// Set once the menu's object is being destroyed, so late callbacks can skip it.
        /// </summary>
        public bool IsBeingDestroyed { get; private set; }

        private readonly List<MonoBehaviour> _inspectors = new List<MonoBehaviour>();

        /// <summary>
        /// The camera that draws the menu's canvas; inspector panels draw with it too.
        /// </summary>
        public Camera UICamera => GetComponentInParent<Canvas>()?.worldCamera;

        /// <summary>
        /// Registers an inspector panel shown beside the menu; RemoveInspector drops it.
        /// </summary>
        public void AddInspector(MonoBehaviour inspector)
        {
            if (!_inspectors.Contains(inspector))
                _inspectors.Add(inspector);
        }

        public void RemoveInspector(MonoBehaviour inspector) => _inspectors.Remove(inspector);

        /// <summary>
        /// Moves the navigation focus to focus.
        /// </summary>
        public void NavigateFocus(UINavigationFocus focus) => focus?.SetFocus();

        protected override void OnDestroy()
        {
            IsBeingDestroyed = true;
            base.OnDestroy();
        }
    }
}
