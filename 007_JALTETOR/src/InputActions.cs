using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.InputSystem;
using UnityEngine.InputSystem.Utilities;

namespace JALTETOR
{
    /// <summary>
    /// The game's input actions: one action map per input context, built into one asset, with the
    /// typed accessors the game code reads.
    /// </summary>
    public class InputActions : IInputActionCollection2, IDisposable
    {
        public interface IGlobalCombatActions
        {
        }

        public interface IGlobalUITogglesActions
        {
        }

        /// <summary>
        /// Accessor for one action map of the asset.
        /// </summary>
        public readonly struct MapActions
        {
            private readonly InputActionMap _map;

            public MapActions(InputActionMap map)
            {
                _map = map;
            }

            public bool enabled => _map.enabled;

            public InputActionMap Get() => _map;

            public void Enable() => _map.Enable();

            public void Disable() => _map.Disable();

            public void SetEnabled(bool enable)
            {
                if (enable)
                    _map.Enable();
                else
                    _map.Disable();
            }

            public InputAction this[string actionName] => _map.FindAction(actionName, true);

            public static implicit operator InputActionMap(MapActions set) => set.Get();
        }

        public readonly struct GlobalCombatActions
        {
            private readonly InputActionMap _map;

            private readonly List<IGlobalCombatActions> _callbacks;

            public GlobalCombatActions(InputActionMap map, List<IGlobalCombatActions> callbacks)
            {
                _map = map;
                _callbacks = callbacks;
            }

            public InputActionMap Get() => _map;

            public void SetCallbacks(IGlobalCombatActions instance)
            {
                _callbacks.Clear();
                if (instance != null)
                    _callbacks.Add(instance);
            }
        }

        public readonly struct GlobalUITogglesActions
        {
            private readonly InputActionMap _map;

            private readonly List<IGlobalUITogglesActions> _callbacks;

            public GlobalUITogglesActions(InputActionMap map, List<IGlobalUITogglesActions> callbacks)
            {
                _map = map;
                _callbacks = callbacks;
            }

            public InputActionMap Get() => _map;

            public void SetCallbacks(IGlobalUITogglesActions instance)
            {
                _callbacks.Clear();
                if (instance != null)
                    _callbacks.Add(instance);
            }
        }

        public readonly struct DLCActions
        {
            private readonly InputActionMap _map;

            public DLCActions(InputActionMap map)
            {
                _map = map;
            }

            public InputActionMap Get() => _map;

            public InputAction WellsNKeys => _map.FindAction("WellsNKeys", true);

            public InputAction Thar => _map.FindAction("Thar", true);
        }

        public readonly struct CursorActions
        {
            private readonly InputActionMap _map;

            public CursorActions(InputActionMap map)
            {
                _map = map;
            }

            public InputActionMap Get() => _map;

            public InputAction CancelPmovementMode => _map.FindAction("CancelPmovementMode", true);
        }

        /// <summary>
        /// The HUD's actions (confirm and close), as the HUD menus read them.
        /// </summary>
        public class HUDActions
        {
            public InputAction Confirm { get; } = new InputAction("Confirm", InputActionType.Button);

            public InputAction close { get; } = new InputAction("Close", InputActionType.Button);
        }

        private readonly List<IGlobalCombatActions> _globalCombatCallbacks = new List<IGlobalCombatActions>();

        private readonly List<IGlobalUITogglesActions> _globalUITogglesCallbacks = new List<IGlobalUITogglesActions>();

        public InputActionAsset asset { get; }

        public InputActions()
        {
            asset = InputActionAsset.FromJson(@"{
    ""name"": ""InputActions"",
    ""maps"": [
        { ""name"": ""Global"", ""actions"": [] },
        { ""name"": ""GlobalCombat"", ""actions"": [] },
        { ""name"": ""GlobalUIToggles"", ""actions"": [] },
        { ""name"": ""Debug"", ""actions"": [] },
        { ""name"": ""PauseCharacter"", ""actions"": [] },
        { ""name"": ""Cursor"", ""actions"": [
            { ""name"": ""CancelPmovementMode"", ""type"": ""Button"" }
        ] },
        { ""name"": ""DLC"", ""actions"": [
            { ""name"": ""WellsNKeys"", ""type"": ""Button"" },
            { ""name"": ""Thar"", ""type"": ""Button"" }
        ] }
    ]
}");
        }

        public MapActions Global => new MapActions(asset.FindActionMap("Global", true));

        public GlobalCombatActions GlobalCombat => new GlobalCombatActions(asset.FindActionMap("GlobalCombat", true), _globalCombatCallbacks);

        public GlobalUITogglesActions GlobalUIToggles => new GlobalUITogglesActions(asset.FindActionMap("GlobalUIToggles", true), _globalUITogglesCallbacks);

        public MapActions Debug => new MapActions(asset.FindActionMap("Debug", true));

        public MapActions PauseCharacter => new MapActions(asset.FindActionMap("PauseCharacter", true));

        public DLCActions DLC => new DLCActions(asset.FindActionMap("DLC", true));

        public CursorActions Cursor => new CursorActions(asset.FindActionMap("Cursor", true));

        public InputBinding? bindingMask
        {
            get => asset.bindingMask;
            set => asset.bindingMask = value;
        }

        public ReadOnlyArray<InputDevice>? devices
        {
            get => asset.devices;
            set => asset.devices = value;
        }

        public ReadOnlyArray<InputControlScheme> controlSchemes => asset.controlSchemes;

        public IEnumerable<InputBinding> bindings => asset.bindings;

        public bool Contains(InputAction action) => asset.Contains(action);

        public IEnumerator<InputAction> GetEnumerator() => asset.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        public void Enable() => asset.Enable();

        public void Disable() => asset.Disable();

        public InputAction FindAction(string actionNameOrId, bool throwIfNotFound = false) => asset.FindAction(actionNameOrId, throwIfNotFound);

        public int FindBinding(InputBinding bindingMask, out InputAction action) => asset.FindBinding(bindingMask, out action);

        public void Dispose() => asset.Disable();
    }
}
