using System;
using TMPro;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.UI;

namespace JALTETOR
{
    /// <summary>
    /// The input panel of the icon exporter tool: hooks the tool's handlers to its fields, sliders,
    /// toggles and dropdowns.
    /// </summary>
    public class IconExporterInputPanel : MonoBehaviour
    {
        public void RegisterFloatInputField(TMP_InputField field, EPropertyEvent propertyEvent, Action<string> handler)
        {
            if (field != null && propertyEvent == EPropertyEvent.OnValueChanged)
                field.onValueChanged.AddListener(new UnityAction<string>(handler));
        }

        public void RegisterFloatInputField(Slider slider, EPropertyEvent propertyEvent, Action<float> handler)
        {
            if (slider != null && propertyEvent == EPropertyEvent.OnValueChanged)
                slider.onValueChanged.AddListener(new UnityAction<float>(handler));
        }

        public void RegisterBooleanToggle(Toggle toggle, EPropertyEvent propertyEvent, Action<bool> handler)
        {
            if (toggle != null && propertyEvent == EPropertyEvent.OnValueChanged)
                toggle.onValueChanged.AddListener(new UnityAction<bool>(handler));
        }

        /// <summary> Runs the handler with the index of the asset picked in the dropdown. </summary>
        public void RegisterOnAssetChanged(TMP_Dropdown dropdown, Action<int> handler)
        {
            if (dropdown != null)
                dropdown.onValueChanged.AddListener(new UnityAction<int>(handler));
        }

        /// <summary> Sets the toggle; its handlers run only when notify is set. </summary>
        public void SetBooleanValue(Toggle toggle, bool value, bool notify)
        {
            if (toggle == null)
                return;

            if (notify)
                toggle.isOn = value;
            else
                toggle.SetIsOnWithoutNotify(value);
        }
    }
}
