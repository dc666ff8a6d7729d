/*
 * One toggle row for a room permission: an icon loaded asynchronously, the permission's display
 * name and a tick state. Set fills the row without raising the toggle's change event. A primary
 * press flips the toggle and passes the new state to the stored callback. Destroy disposes the
 * icon load handle.
 */
using System;
using BELLENO.Core.Addressables;
using BELLENO.Core.UI;
using UnityEngine;
using UnityEngine.UI;

namespace JALTETOR
{
    public class WidgetPermission : Widget
    {
        [SerializeField]
        private Image _icon;
        [SerializeField]
        private TMPro.TMP_Text _text;
        [SerializeField]
        private Toggle _toggle;

        private Action<bool> _onToggled;

        private IRoomPermission _permission;

        public IRoomPermission Permission => _permission;

        /// <summary>
        /// Created in Set and disposed in Destroy.
        /// </summary>
        private SpriteAsyncOperationHandle _iconOperationHandle;

        public void Set(IRoomPermission permission, bool ticked, Action<bool> onToggled)
        {
            _permission = permission;

            // The icon is blank and fully transparent before the load starts.
            _icon.sprite = null;
            _icon.color = new Color(1f, 1f, 1f, 0f);

            _iconOperationHandle = _icon.LoadSpriteAsync(permission.Icon);

            _text.text = permission.DisplayName;

            _onToggled = onToggled;

            SetToggleValue(ticked);
        }

        private void OnClick(bool value)
        {
            _onToggled?.Invoke(value);
        }

        public void SetToggleValue(bool ticked)
        {
            // SetIsOnWithoutNotify changes the tick without raising Toggle.onValueChanged, so
            // listeners on that event do not fire.
            _toggle.SetIsOnWithoutNotify(ticked);
        }

        public override void Destroy()
        {
            _iconOperationHandle.Dispose();
        }

        public override void PrimaryPress()
        {
            // The toggle is flipped silently and OnClick is then called, so the callback gets the
            // new value directly rather than through the toggle's change event.
            _toggle.SetIsOnWithoutNotify(!_toggle.isOn);
            OnClick(_toggle.isOn);
        }
    }
}
