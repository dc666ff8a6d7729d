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
        /// <summary>
        /// Has no members, so SetCallbacks on GlobalCombat only records the instance and subscribes
        /// nothing.
        /// </summary>
        public interface IGlobalCombatActions
        {
        }

        public interface IGlobalUITogglesActions
        {
            void OnPause(InputAction.CallbackContext context);
        }

        /// <summary>
        /// Accessor for one action map of the asset.
        /// </summary>
        public readonly struct MapActions
        {
            /// <summary>
            /// Holds only a reference to a map inside the shared asset, so enabling through any
            /// copy enables that one map for everyone.
            /// </summary>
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

            /// <summary>
            /// Throws when the map has no such action, instead of returning null.
            /// </summary>
            public InputAction this[string actionName] => _map.FindAction(actionName, true);

            /// <summary>
            /// Lets a MapActions value be passed wherever an InputActionMap is expected.
            /// </summary>
            public static implicit operator InputActionMap(MapActions set) => set.Get();
        }

        public readonly struct GlobalCombatActions
        {
            private readonly InputActionMap _map;

            /// <summary>
            /// The list belongs to InputActions. Every read of GlobalCombat builds a new struct
            /// over this same list, so the registration outlives the struct.
            /// </summary>
            private readonly List<IGlobalCombatActions> _callbacks;

            public GlobalCombatActions(InputActionMap map, List<IGlobalCombatActions> callbacks)
            {
                _map = map;
                _callbacks = callbacks;
            }

            public InputActionMap Get() => _map;

            /// <summary>
            /// Keeps at most one instance registered. Passing null leaves none.
            /// </summary>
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

            /// <summary>
            /// Looks the action up by name on every read and throws if the map lacks it.
            /// </summary>
            public InputAction Pause => _map.FindAction("Pause", true);

            /// <summary>
            /// Hands the map's actions to the instance (started, performed and canceled), in place of
            /// the one set before.
            /// </summary>
            public void SetCallbacks(IGlobalUITogglesActions instance)
            {
                // Detaches every earlier instance before the list is cleared. After Clear the old
                // handlers can no longer be found, and they would keep firing on Pause.
                foreach (IGlobalUITogglesActions callbacks in _callbacks)
                {
                    Pause.started -= callbacks.OnPause;
                    Pause.performed -= callbacks.OnPause;
                    Pause.canceled -= callbacks.OnPause;
                }
                _callbacks.Clear();
                if (instance != null)
                {
                    _callbacks.Add(instance);
                    // All three phases go to the same OnPause. It is called on started, performed
                    // and canceled, and context.phase tells the calls apart.
                    Pause.started += instance.OnPause;
                    Pause.performed += instance.OnPause;
                    Pause.canceled += instance.OnPause;
                }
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

        public readonly struct UIActions
        {
            private readonly InputActionMap _map;

            public UIActions(InputActionMap map)
            {
                _map = map;
            }

            public InputActionMap Get() => _map;

            public InputAction Scroll => _map.FindAction("Scroll", true);

            public InputAction Submit => _map.FindAction("Submit", true);

            public InputAction ButtonSouth => _map.FindAction("ButtonSouth", true);

            public InputAction Back => _map.FindAction("Back", true);
        }

        public readonly struct SandboxActions
        {
            private readonly InputActionMap _map;

            public SandboxActions(InputActionMap map)
            {
                _map = map;
            }

            public InputActionMap Get() => _map;

            public InputAction TabBumper => _map.FindAction("TabBumper", true);

            public InputAction DeleteSandbox => _map.FindAction("DeleteSandbox", true);

            public InputAction CreateSandbox => _map.FindAction("CreateSandbox", true);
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
            /// <summary>
            /// Standalone actions outside the asset. The asset's Enable, Disable and Dispose never
            /// touch them, so each must be enabled on its own.
            /// </summary>
            public InputAction Confirm { get; } = new InputAction("Confirm", InputActionType.Button);

            public InputAction close { get; } = new InputAction("Close", InputActionType.Button);
        }

        /// <summary>
        /// The callback lists live here and not in the accessor structs, so a registration persists
        /// across reads of GlobalCombat and GlobalUIToggles.
        /// </summary>
        private readonly List<IGlobalCombatActions> _globalCombatCallbacks = new List<IGlobalCombatActions>();

        private readonly List<IGlobalUITogglesActions> _globalUITogglesCallbacks = new List<IGlobalUITogglesActions>();

        public InputActionAsset asset { get; }

        public InputActions()
        {
            // The accessors below find these map and action names with throwIfNotFound, so
            // renaming one here without its accessor throws on first access. Only Pause has a
            // binding in this asset, to Escape. Global, GlobalCombat, Debug and PauseCharacter
            // hold no actions.
            asset = InputActionAsset.FromJson(@"{
    ""name"": ""InputActions"",
    ""maps"": [
        { ""name"": ""Global"", ""actions"": [] },
        { ""name"": ""GlobalCombat"", ""actions"": [] },
        { ""name"": ""GlobalUIToggles"", ""actions"": [
            { ""name"": ""Pause"", ""type"": ""Button"" }
        ], ""bindings"": [
            { ""path"": ""<Keyboard>/escape"", ""action"": ""Pause"" }
        ] },
        { ""name"": ""Debug"", ""actions"": [] },
        { ""name"": ""PauseCharacter"", ""actions"": [] },
        { ""name"": ""Cursor"", ""actions"": [
            { ""name"": ""CancelPmovementMode"", ""type"": ""Button"" }
        ] },
        { ""name"": ""DLC"", ""actions"": [
            { ""name"": ""WellsNKeys"", ""type"": ""Button"" },
            { ""name"": ""Thar"", ""type"": ""Button"" }
        ] },
        { ""name"": ""UI"", ""actions"": [
            { ""name"": ""Scroll"", ""type"": ""Value"" },
            { ""name"": ""Submit"", ""type"": ""Button"" },
            { ""name"": ""ButtonSouth"", ""type"": ""Button"" },
            { ""name"": ""Back"", ""type"": ""Button"" }
        ] },
        { ""name"": ""Sandbox"", ""actions"": [
            { ""name"": ""TabBumper"", ""type"": ""Button"" },
            { ""name"": ""DeleteSandbox"", ""type"": ""Button"" },
            { ""name"": ""CreateSandbox"", ""type"": ""Button"" }
        ] },
        { ""name"": ""Visualisations"", ""actions"": [
            { ""name"": ""AttractivenessToggle"", ""type"": ""Button"" },
            { ""name"": ""TemperatureToggle"", ""type"": ""Button"" },
            { ""name"": ""HygieneToggle"", ""type"": ""Button"" },
            { ""name"": ""RoomMaintenanceToggle"", ""type"": ""Button"" },
            { ""name"": ""RoomPrestigeToggle"", ""type"": ""Button"" },
            { ""name"": ""RoomUpgradesToggle"", ""type"": ""Button"" },
            { ""name"": ""HappinessToggle"", ""type"": ""Button"" },
            { ""name"": ""EnergyDrainToggle"", ""type"": ""Button"" },
            { ""name"": ""FoodHungerToggle"", ""type"": ""Button"" },
            { ""name"": ""DrinkThirstToggle"", ""type"": ""Button"" },
            { ""name"": ""ToiletComfortToggle"", ""type"": ""Button"" },
            { ""name"": ""HealthToggle"", ""type"": ""Button"" },
            { ""name"": ""SocialToggle"", ""type"": ""Button"" },
            { ""name"": ""AssessmentScoreToggle"", ""type"": ""Button"" }
        ] },
        { ""name"": ""Camera"", ""actions"": [
            { ""name"": ""Zoom"", ""type"": ""Value"" },
            { ""name"": ""Ctrl"", ""type"": ""Button"" },
            { ""name"": ""Alt"", ""type"": ""Button"" },
            { ""name"": ""RotateCamera"", ""type"": ""Button"" },
            { ""name"": ""RotateCameraAxis"", ""type"": ""Value"" },
            { ""name"": ""RotateCameraPitch"", ""type"": ""Button"" },
            { ""name"": ""RotateCameraPitchAxis"", ""type"": ""Value"" }
        ] }
    ]
}");
        }

        /// <summary>
        /// Builds a new accessor and repeats the map lookup on every read. Reading it is cheap, but
        /// it is not cached.
        /// </summary>
        public MapActions Global => new MapActions(asset.FindActionMap("Global", true));

        public GlobalCombatActions GlobalCombat => new GlobalCombatActions(asset.FindActionMap("GlobalCombat", true), _globalCombatCallbacks);

        /// <summary>
        /// Passes the shared callback list, so SetCallbacks on this copy replaces what an earlier
        /// copy registered.
        /// </summary>
        public GlobalUITogglesActions GlobalUIToggles => new GlobalUITogglesActions(asset.FindActionMap("GlobalUIToggles", true), _globalUITogglesCallbacks);

        public MapActions Debug => new MapActions(asset.FindActionMap("Debug", true));

        public MapActions PauseCharacter => new MapActions(asset.FindActionMap("PauseCharacter", true));

        public DLCActions DLC => new DLCActions(asset.FindActionMap("DLC", true));

        public CursorActions Cursor => new CursorActions(asset.FindActionMap("Cursor", true));

        public UIActions UI => new UIActions(asset.FindActionMap("UI", true));

        public SandboxActions Sandbox => new SandboxActions(asset.FindActionMap("Sandbox", true));

        public HUDActions HUD { get; } = new HUDActions();

        /// <summary>
        /// The camera controls as the camera reads them each frame: the zoom wheel, the modifier
        /// keys, and the rotate and pitch drags with their axes.
        /// </summary>
        public float Zoom => asset.FindAction("Camera/Zoom", true).ReadValue<float>();

        /// <summary>
        /// These camera reads report input only while the Camera map is enabled.
        /// </summary>
        public bool Ctrl => asset.FindAction("Camera/Ctrl", true).IsPressed();

        public bool Alt => asset.FindAction("Camera/Alt", true).IsPressed();

        /// <summary>
        /// True only in the frame of the press, so a press is lost unless this is polled every
        /// frame.
        /// </summary>
        public bool StartedRotateCamera => asset.FindAction("Camera/RotateCamera", true).WasPressedThisFrame();

        /// <summary>
        /// Reads the same action as StartedRotateCamera. A caller tracks the drag from the press
        /// frame to the release frame.
        /// </summary>
        public bool EndedRotateCamera => asset.FindAction("Camera/RotateCamera", true).WasReleasedThisFrame();

        /// <summary>
        /// Reads zero while no control drives the axis.
        /// </summary>
        public UnityEngine.Vector2 RotateCameraAxis => asset.FindAction("Camera/RotateCameraAxis", true).ReadValue<UnityEngine.Vector2>();

        public bool StartedRotateCameraPitch => asset.FindAction("Camera/RotateCameraPitch", true).WasPressedThisFrame();

        public bool EndedRotateCameraPitch => asset.FindAction("Camera/RotateCameraPitch", true).WasReleasedThisFrame();

        public UnityEngine.Vector2 RotateCameraPitchAxis => asset.FindAction("Camera/RotateCameraPitchAxis", true).ReadValue<UnityEngine.Vector2>();

        /// <summary>
        /// The mask applies to every map in the asset at once.
        /// </summary>
        public InputBinding? bindingMask
        {
            get => asset.bindingMask;
            set => asset.bindingMask = value;
        }

        /// <summary>
        /// Null lets the asset use any device; a set value restricts every map to those devices.
        /// </summary>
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

        /// <summary>
        /// Only disables the asset. The asset and the HUD actions stay usable, and Enable works
        /// again afterwards.
        /// </summary>
        public void Dispose() => asset.Disable();
    }
}
