// Stand-in for UnityEngine.UI.Slider, not the real one: only the members this project calls.
using System;
using UnityEngine.Events;

namespace UnityEngine.UI
{
    /// <summary>Holds a value kept in [minValue, maxValue] and raises onValueChanged when it changes.</summary>
    public class Slider : Selectable
    {
        [Serializable]
        public class SliderEvent : UnityEvent<float>
        {
        }

        private float _minValue;
        private float _maxValue = 1f;
        private float _value;

        public SliderEvent onValueChanged { get; set; } = new SliderEvent();

        public float minValue
        {
            get => _minValue;
            set { _minValue = value; Set(_value, true); }
        }

        public float maxValue
        {
            get => _maxValue;
            set { _maxValue = value; Set(_value, true); }
        }

        public virtual float value
        {
            get => _value;
            set => Set(value, true);
        }

        public virtual void SetValueWithoutNotify(float input) => Set(input, false);

        protected virtual void Set(float input, bool sendCallback)
        {
            float newValue = Mathf.Clamp(input, _minValue, _maxValue);
            if (_value == newValue)
                return;
            _value = newValue;
            if (sendCallback)
                onValueChanged.Invoke(newValue);
        }
    }
}
