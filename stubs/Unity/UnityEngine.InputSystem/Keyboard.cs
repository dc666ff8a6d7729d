// Stand-in for UnityEngine.InputSystem.Keyboard, not the real one: only the members this project calls.
using System;
using UnityEngine.InputSystem.Controls;

namespace UnityEngine.InputSystem
{
    /// <summary>A keyboard: one KeyControl per Key, named as binding paths name keys ("space", "leftShift").</summary>
    public class Keyboard : InputDevice
    {
        private readonly KeyControl[] _keys;

        public Keyboard()
        {
            Array values = Enum.GetValues(typeof(Key));
            _keys = new KeyControl[values.Length];
            foreach (Key key in values)
            {
                if (key == Key.None)
                    continue;
                string keyName = key.ToString();
                _keys[(int)key] = Add(new KeyControl(key, char.ToLowerInvariant(keyName[0]) + keyName.Substring(1)));
            }
            anyKey = Add(new ButtonControl("anyKey") { displayName = "Any Key" });
        }

        /// <summary>Pressed while any key is: InputState.Change sets it with each key.</summary>
        public ButtonControl anyKey { get; }

        internal bool AnyKeyPressed()
        {
            foreach (KeyControl key in _keys)
                if (key != null && key.isPressed)
                    return true;
            return false;
        }

        public static Keyboard current { get; private set; }

        public KeyControl this[Key key] => key == Key.None ? throw new ArgumentOutOfRangeException(nameof(key)) : _keys[(int)key];

        public override void MakeCurrent() => current = this;
    }
}
