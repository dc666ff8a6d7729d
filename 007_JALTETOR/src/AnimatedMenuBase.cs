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

        protected override void OnDestroy()
        {
            IsBeingDestroyed = true;
            base.OnDestroy();
        }
    }
}
