/*
 * A single "toggle all" checkbox. Set stores the handler and sets the tick silently, and a primary
 * press flips the toggle without its change event and passes the new state to the handler.
 */
using System;
using BELLENO.Core.UI;
using UnityEngine;
using UnityEngine.UI;

namespace JALTETOR
{
    public class WidgetPermissionToggleAll : Widget
    {
        [SerializeField]
        private Toggle _toggle;

        private Action<bool> _onToggle;

        public void Set(Action<bool> onToggle, bool ticked)
        {
            _onToggle = onToggle;

            SetToggleValue(ticked);
        }

        private void OnClick(bool value)
        {
            _onToggle?.Invoke(value);
        }

        public void SetToggleValue(bool ticked)
        {
            _toggle.SetIsOnWithoutNotify(ticked);
        }

        public override void Destroy()
        {
            
        }

        public override void PrimaryPress()
        {
            _toggle.SetIsOnWithoutNotify(!_toggle.isOn);
            OnClick(_toggle.isOn);
        }
    }
}
