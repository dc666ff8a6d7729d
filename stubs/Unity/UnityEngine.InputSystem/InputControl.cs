// Stand-in for UnityEngine.InputSystem.InputControl, not the real one: only the members this project calls.
using System.Collections.Generic;

namespace UnityEngine.InputSystem
{
    /// <summary>A named control of a device (a key, a button, a stick) that holds its current value.</summary>
    public abstract class InputControl
    {
        internal readonly List<InputControl> _children = new List<InputControl>();

        protected InputControl(string name) { this.name = name; }

        public string name { get; internal set; }

        public string displayName { get; set; }

        public InputControl parent { get; internal set; }

        public InputDevice device { get; internal set; }

        /// <summary>The device's layout (its type name), as binding paths name it: "&lt;Keyboard&gt;".</summary>
        public virtual string layout => GetType().Name;

        public string path => parent == null ? "/" + name : parent.path + "/" + name;

        public IReadOnlyList<InputControl> children => _children;

        public abstract object ReadValueAsObject();

        /// <summary>Adds a child control, named as binding paths name it.</summary>
        internal TControl Add<TControl>(TControl control) where TControl : InputControl
        {
            control.parent = this;
            control.device = device;
            _children.Add(control);
            return control;
        }

        public InputControl this[string path] => TryGetChildControl(path);

        public InputControl TryGetChildControl(string path)
        {
            InputControl current = this;
            foreach (string part in path.Split('/'))
            {
                if (part.Length == 0)
                    continue;
                InputControl next = null;
                foreach (InputControl child in current._children)
                    if (string.Equals(child.name, part, System.StringComparison.OrdinalIgnoreCase))
                    {
                        next = child;
                        break;
                    }
                if (next == null)
                    return null;
                current = next;
            }
            return current;
        }

        public override string ToString() => $"{layout}:{path}";
    }

    /// <summary>A control whose value is of type TValue.</summary>
    public abstract class InputControl<TValue> : InputControl where TValue : struct
    {
        private TValue _value;

        protected InputControl(string name) : base(name) { }

        public TValue value => _value;

        public TValue ReadValue() => _value;

        public override object ReadValueAsObject() => _value;

        /// <summary>Stores a new value; InputSystem then tells the actions bound to this control.</summary>
        internal virtual void WriteValue(TValue newValue) => _value = newValue;
    }
}
