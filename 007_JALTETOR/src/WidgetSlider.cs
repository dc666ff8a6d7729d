using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

namespace JALTETOR
{
    /// <summary> A slider between two values with a label showing the current value. </summary>
    public class WidgetSlider : Widget
    {
        [SerializeField] private Slider _slider;
        [SerializeField] private TMP_Text _label;

        private Action<float> _onChanged;
        private Func<float, string> _formatter;

        public float Value { get; private set; }

        public void Set(float min, float max, float value, Action<float> onChanged, Func<float, string> formatter = null)
        {
            _onChanged = onChanged;
            _formatter = formatter;
            if (_slider != null)
            {
                _slider.minValue = min;
                _slider.maxValue = max;
                _slider.value = value;
            }
            SetValue(value, false);
        }

        /// <summary> Shows the value and, when notify is set, reports it. </summary>
        public void SetValue(float value, bool notify = true)
        {
            Value = value;
            if (_label != null)
                _label.text = _formatter != null ? _formatter(value) : value.ToString();
            if (notify)
                _onChanged?.Invoke(value);
        }

        public override void Destroy()
        {
            _onChanged = null;
        }
    }
}
