// Stand-in for UnityEngine.InputSystem.InputActionMap, not the real one: only the members this project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine.InputSystem.Utilities;

namespace UnityEngine.InputSystem
{
    /// <summary>A named group of actions that are enabled and disabled together.</summary>
    public sealed class InputActionMap : IInputActionCollection2, IDisposable
    {
        internal readonly List<InputAction> _actions = new List<InputAction>();

        public InputActionMap(string name = null) { this.name = name; }

        public string name { get; }

        public Guid id { get; internal set; } = Guid.NewGuid();

        public InputActionAsset asset { get; internal set; }

        public ReadOnlyArray<InputAction> actions => new ReadOnlyArray<InputAction>(_actions.ToArray());

        public IEnumerable<InputBinding> bindings => _actions.SelectMany(a => a._bindings);

        /// <summary>
        /// Only stored here. In Unity, setting bindingMask changes which bindings the map's actions
        /// resolve to.
        /// </summary>
        public InputBinding? bindingMask { get; set; }

        public ReadOnlyArray<InputDevice>? devices { get; set; }

        public ReadOnlyArray<InputControlScheme> controlSchemes => asset != null ? asset.controlSchemes : default;

        /// <summary>Enabled when any of its actions is.</summary>
        public bool enabled => _actions.Any(a => a.enabled);

        /// <summary>Raised for every phase change of each of the map's actions.</summary>
        public event Action<InputAction.CallbackContext> actionTriggered;

        internal void RaiseActionTriggered(InputAction.CallbackContext context) => actionTriggered?.Invoke(context);

        public InputAction this[string actionNameOrId] => FindAction(actionNameOrId, true);

        /// <summary>Adds an action to the map (as the map's AddAction extension does).</summary>
        internal InputAction AddAction(InputAction action)
        {
            if (FindAction(action.name) != null)
                throw new InvalidOperationException($"Cannot add action with duplicate name '{action.name}' to set '{name}'");
            action.actionMap = this;
            _actions.Add(action);
            return action;
        }

        public InputAction FindAction(string actionNameOrId, bool throwIfNotFound = false)
        {
            if (actionNameOrId == null)
                throw new ArgumentNullException(nameof(actionNameOrId));
            string id = actionNameOrId.Trim('{', '}');
            foreach (InputAction action in _actions)
                if (string.Equals(action.name, actionNameOrId, StringComparison.OrdinalIgnoreCase) || action.id.ToString() == id)
                    return action;
            if (throwIfNotFound)
                throw new ArgumentException($"No action '{actionNameOrId}' in '{this}'", nameof(actionNameOrId));
            return null;
        }

        public int FindBinding(InputBinding mask, out InputAction action)
        {
            int index = 0;
            foreach (InputAction candidate in _actions)
                foreach (InputBinding binding in candidate._bindings)
                {
                    if (binding.Matches(mask))
                    {
                        action = candidate;
                        return index;
                    }
                    index++;
                }
            action = null;
            return -1;
        }

        public bool Contains(InputAction action) => action != null && action.actionMap == this;

        public void Enable()
        {
            foreach (InputAction action in _actions)
                action.Enable();
        }

        public void Disable()
        {
            foreach (InputAction action in _actions)
                action.Disable();
        }

        public void Dispose() => Disable();

        public IEnumerator<InputAction> GetEnumerator() => _actions.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        public override string ToString() => asset != null ? $"{asset.name}:{name}" : name;
    }
}
