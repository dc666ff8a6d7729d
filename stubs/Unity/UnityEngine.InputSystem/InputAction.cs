// Stand-in for UnityEngine.InputSystem.InputAction, not the real one: only the members this project calls.
using System;
using System.Collections.Generic;
using UnityEngine.InputSystem.Controls;
using UnityEngine.InputSystem.LowLevel;
using UnityEngine.InputSystem.Utilities;

namespace UnityEngine.InputSystem
{
    /// <summary>
    /// A named action bound to control paths. While enabled, a change of a bound control (see
    /// InputState.Change) moves it through its phases and raises started, performed and canceled.
    /// </summary>
    public sealed class InputAction : IDisposable
    {
        /// <summary>What the callbacks of an action receive: the action, its phase and the control that moved.</summary>
        public struct CallbackContext
        {
            private readonly InputAction _action;
            private readonly InputActionPhase _phase;
            private readonly InputControl _control;

            internal CallbackContext(InputAction action, InputActionPhase phase, InputControl control)
            {
                _action = action;
                _phase = phase;
                _control = control;
                time = InputState.currentTime;
            }

            public InputAction action => _action;

            public InputActionPhase phase => _phase;

            public InputControl control => _control;

            public bool started => _phase == InputActionPhase.Started;

            public bool performed => _phase == InputActionPhase.Performed;

            public bool canceled => _phase == InputActionPhase.Canceled;

            public double time { get; }

            public TValue ReadValue<TValue>() where TValue : struct => InputAction.ReadValueOf<TValue>(_control);

            public override string ToString() => $"{_action?.name}: {_phase} ({_control})";
        }

        internal const float DefaultPressPoint = 0.5f;

        internal readonly List<InputBinding> _bindings = new List<InputBinding>();
        private uint _pressedInUpdate = uint.MaxValue;
        private uint _releasedInUpdate = uint.MaxValue;
        private uint _performedInUpdate = uint.MaxValue;
        private bool _enabled;

        public InputAction(string name = null, InputActionType type = InputActionType.Value, string binding = null, string interactions = null, string processors = null)
        {
            this.name = name;
            this.type = type;
            if (binding != null)
                _bindings.Add(new InputBinding(binding, name, interactions: interactions, processors: processors));
        }

        public string name { get; }

        public InputActionType type { get; }

        public Guid id { get; internal set; } = Guid.NewGuid();

        public InputActionMap actionMap { get; internal set; }

        public ReadOnlyArray<InputBinding> bindings => new ReadOnlyArray<InputBinding>(_bindings.ToArray());

        public InputBinding? bindingMask { get; set; }

        public bool enabled => _enabled;

        public InputActionPhase phase { get; private set; } = InputActionPhase.Disabled;

        public InputControl activeControl { get; private set; }

        public bool triggered => _performedInUpdate == InputState.updateCount;

        public event Action<CallbackContext> started;

        public event Action<CallbackContext> performed;

        public event Action<CallbackContext> canceled;

        public void Enable()
        {
            if (_enabled)
                return;
            _enabled = true;
            phase = InputActionPhase.Waiting;
            InputSystem.ActionEnabled(this);
        }

        public void Disable()
        {
            if (!_enabled)
                return;
            if (phase == InputActionPhase.Started || phase == InputActionPhase.Performed)
                Raise(InputActionPhase.Canceled, activeControl);
            _enabled = false;
            phase = InputActionPhase.Disabled;
            activeControl = null;
            InputSystem.ActionDisabled(this);
        }

        public void Dispose() => Disable();

        public TValue ReadValue<TValue>() where TValue : struct => ReadValueOf<TValue>(activeControl);

        public bool IsPressed() => ActuationOf(activeControl) >= DefaultPressPoint;

        public bool WasPressedThisFrame() => _pressedInUpdate == InputState.updateCount;

        public bool WasReleasedThisFrame() => _releasedInUpdate == InputState.updateCount;

        public bool WasPerformedThisFrame() => triggered;

        /// <summary>Called by InputSystem when a control's value changed while this action is enabled.</summary>
        internal void OnControlChanged(InputControl control)
        {
            if (!IsBoundTo(control))
                return;
            float actuation = ActuationOf(control);
            bool wasPressed = IsPressed() && activeControl == control;
            activeControl = control;
            // One threshold serves press and release here; Unity releases below 0.75 of the press
            // point, so 0.375 rather than 0.5.
            bool pressed = actuation >= DefaultPressPoint;
            if (pressed && !wasPressed)
                _pressedInUpdate = InputState.updateCount;
            else if (!pressed && wasPressed)
                _releasedInUpdate = InputState.updateCount;

            switch (type)
            {
                case InputActionType.PassThrough:
                    Raise(InputActionPhase.Performed, control);
                    phase = InputActionPhase.Waiting;
                    break;
                case InputActionType.Button:
                    if (pressed && phase == InputActionPhase.Waiting)
                    {
                        Raise(InputActionPhase.Started, control);
                        Raise(InputActionPhase.Performed, control);
                    }
                    else if (!pressed && (phase == InputActionPhase.Started || phase == InputActionPhase.Performed))
                    {
                        Raise(InputActionPhase.Canceled, control);
                        phase = InputActionPhase.Waiting;
                    }
                    break;
                default:
                    if (actuation > 0f)
                    {
                        if (phase == InputActionPhase.Waiting)
                            Raise(InputActionPhase.Started, control);
                        Raise(InputActionPhase.Performed, control);
                    }
                    else if (phase != InputActionPhase.Waiting)
                    {
                        Raise(InputActionPhase.Canceled, control);
                        phase = InputActionPhase.Waiting;
                    }
                    break;
            }
        }

        private void Raise(InputActionPhase newPhase, InputControl control)
        {
            phase = newPhase;
            if (newPhase == InputActionPhase.Performed)
                _performedInUpdate = InputState.updateCount;
            CallbackContext context = new CallbackContext(this, newPhase, control);
            switch (newPhase)
            {
                case InputActionPhase.Started:
                    started?.Invoke(context);
                    break;
                case InputActionPhase.Performed:
                    performed?.Invoke(context);
                    break;
                case InputActionPhase.Canceled:
                    canceled?.Invoke(context);
                    break;
            }
            actionMap?.RaiseActionTriggered(context);
        }

        /// <summary>The mask in force: the action's own, else its map's, else its asset's.</summary>
        private InputBinding? EffectiveMask => bindingMask ?? actionMap?.bindingMask ?? actionMap?.asset?.bindingMask;

        private bool IsBoundTo(InputControl control)
        {
            InputBinding? mask = EffectiveMask;
            foreach (InputBinding binding in _bindings)
            {
                // Composite heads are skipped and their parts match as plain bindings, so a part
                // drives the action with its own control's value; Unity feeds the parts through
                // the composite.
                if (binding.isComposite)
                    continue;
                if (mask.HasValue && !binding.Matches(mask.Value))
                    continue;
                if (PathMatches(binding.path, control))
                    return true;
            }
            return false;
        }

        /// <summary>Matches "&lt;Layout&gt;/control/child" (or "*/control") against a control of a device.</summary>
        internal static bool PathMatches(string path, InputControl control)
        {
            if (string.IsNullOrEmpty(path) || control?.device == null)
                return false;
            // Only "*" or one layout or device name before the first slash is understood; usages
            // in braces and wildcards in the control part, which Unity accepts, never match.
            int slash = path.IndexOf('/', path.StartsWith("/") ? 1 : 0);
            if (slash < 0)
                return false;
            string devicePart = path.Substring(0, slash).TrimStart('/');
            if (devicePart != "*")
            {
                string layout = devicePart.Trim('<', '>');
                bool layoutMatches = false;
                for (Type t = control.device.GetType(); t != null && t != typeof(InputControl); t = t.BaseType)
                    if (string.Equals(t.Name, layout, StringComparison.OrdinalIgnoreCase))
                    {
                        layoutMatches = true;
                        break;
                    }
                if (!layoutMatches && !string.Equals(control.device.name, layout, StringComparison.OrdinalIgnoreCase))
                    return false;
            }
            return control.device.TryGetChildControl(path.Substring(slash + 1)) == control;
        }

        internal static float ActuationOf(InputControl control)
        {
            switch (control)
            {
                case InputControl<float> axis:
                    return Math.Abs(axis.ReadValue());
                case InputControl<Vector2> vector:
                    return vector.ReadValue().magnitude;
                default:
                    return 0f;
            }
        }

        internal static TValue ReadValueOf<TValue>(InputControl control) where TValue : struct
        {
            if (control == null)
                return default;
            if (control is InputControl<TValue> typed)
                return typed.ReadValue();
            object value = control.ReadValueAsObject();
            if (value is TValue same)
                return same;
            throw new InvalidOperationException($"Cannot read value of type '{typeof(TValue).Name}' from control '{control.path}' bound to action '{control.name}'");
        }

        public override string ToString() => actionMap != null ? $"{actionMap.name}/{name}" : name;
    }
}
