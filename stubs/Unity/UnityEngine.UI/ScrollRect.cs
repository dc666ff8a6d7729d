// Stand-in for UnityEngine.UI.ScrollRect, not the real one: only the members this project calls.
using System;
using UnityEngine.Events;
using UnityEngine.EventSystems;

namespace UnityEngine.UI
{
    /// <summary>
    /// Holds the scroll position (0 to 1 on each axis; the vertical one kept in step with its
    /// scrollbar) and raises onValueChanged when it moves. No layout: the content is not moved.
    /// </summary>
    public class ScrollRect : UIBehaviour
    {
        [Serializable]
        public class ScrollRectEvent : UnityEvent<Vector2>
        {
        }

        private Vector2 _normalizedPosition;
        private Scrollbar _verticalScrollbar;

        public ScrollRectEvent onValueChanged { get; set; } = new ScrollRectEvent();

        public RectTransform content { get; set; }

        public RectTransform viewport { get; set; }

        public bool horizontal { get; set; } = true;

        public bool vertical { get; set; } = true;

        public Vector2 velocity { get; set; }

        public Scrollbar verticalScrollbar
        {
            get => _verticalScrollbar;
            set
            {
                _verticalScrollbar?.onValueChanged.RemoveListener(SetVerticalNormalizedPosition);
                _verticalScrollbar = value;
                _verticalScrollbar?.onValueChanged.AddListener(SetVerticalNormalizedPosition);
            }
        }

        public Vector2 normalizedPosition
        {
            get => _normalizedPosition;
            set
            {
                SetNormalizedPosition(value.x, 0);
                SetNormalizedPosition(value.y, 1);
            }
        }

        public float verticalNormalizedPosition
        {
            get => _normalizedPosition.y;
            set => SetNormalizedPosition(value, 1);
        }

        private void SetVerticalNormalizedPosition(float value) => SetNormalizedPosition(value, 1);

        protected virtual void SetNormalizedPosition(float value, int axis)
        {
            value = Mathf.Clamp01(value);
            if ((axis == 0 ? _normalizedPosition.x : _normalizedPosition.y) == value)
                return;
            if (axis == 0)
                _normalizedPosition.x = value;
            else
            {
                _normalizedPosition.y = value;
                _verticalScrollbar?.SetValueWithoutNotify(value);
            }
            onValueChanged.Invoke(_normalizedPosition);
        }
    }
}
