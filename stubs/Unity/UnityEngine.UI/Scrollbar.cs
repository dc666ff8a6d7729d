// Stand-in for UnityEngine.UI.Scrollbar, not the real one: only the members this project calls.
using System;
using UnityEngine.Events;

namespace UnityEngine.UI
{
    /// <summary>Holds a value in [0, 1] and raises onValueChanged when it changes.</summary>
    public class Scrollbar : Selectable
    {
        [Serializable]
        public class ScrollEvent : UnityEvent<float>
        {
        }

        private float _value;
        private float _size = 0.2f;

        public ScrollEvent onValueChanged { get; set; } = new ScrollEvent();

        public float value
        {
            get => _value;
            set => Set(value, true);
        }

        public float size
        {
            get => _size;
            set => _size = Mathf.Clamp01(value);
        }

        public virtual void SetValueWithoutNotify(float input) => Set(input, false);

        private void Set(float input, bool sendCallback)
        {
            float newValue = Mathf.Clamp01(input);
            if (_value == newValue)
                return;
            _value = newValue;
            if (sendCallback)
                onValueChanged.Invoke(newValue);
        }
    }
}
