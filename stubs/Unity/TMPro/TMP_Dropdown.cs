// Stand-in for TMPro.TMP_Dropdown, not the real one: only the members this project calls.
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace TMPro
{
    /// <summary>Holds its options and the selected index; raises onValueChanged when the index changes.</summary>
    public class TMP_Dropdown : Selectable
    {
        [Serializable]
        public class OptionData
        {
            public OptionData() { }

            public OptionData(string text) { this.text = text; }

            public OptionData(Sprite image) { this.image = image; }

            public OptionData(string text, Sprite image)
            {
                this.text = text;
                this.image = image;
            }

            public virtual string text { get; set; }

            public Sprite image { get; set; }
        }

        [Serializable]
        public class DropdownEvent : UnityEvent<int>
        {
        }

        private List<OptionData> _options = new List<OptionData>();
        private int _value;

        public DropdownEvent onValueChanged { get; set; } = new DropdownEvent();

        public List<OptionData> options
        {
            get => _options;
            set
            {
                _options = value;
                RefreshShownValue();
            }
        }

        public int value
        {
            get => _value;
            set => SetValue(value, true);
        }

        public void SetValueWithoutNotify(int input) => SetValue(input, false);

        private void SetValue(int input, bool sendCallback)
        {
            // With no options this stub sets the value to -1; the real dropdown returns early in
            // play mode and leaves it unchanged.
            int newValue = input > _options.Count - 1 ? _options.Count - 1 : input < 0 ? 0 : input;
            if (_value == newValue)
                return;
            _value = newValue;
            RefreshShownValue();
            if (sendCallback)
                onValueChanged.Invoke(_value);
        }

        /// <summary>Would show the selected option in the caption; nothing is drawn here.</summary>
        public void RefreshShownValue() { }

        public void AddOptions(List<OptionData> options)
        {
            _options.AddRange(options);
            RefreshShownValue();
        }

        public void AddOptions(List<string> options)
        {
            foreach (string option in options)
                _options.Add(new OptionData(option));
            RefreshShownValue();
        }

        public void ClearOptions()
        {
            _options.Clear();
            _value = 0;
            RefreshShownValue();
        }
    }
}
