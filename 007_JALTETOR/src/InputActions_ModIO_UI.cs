using System;
using UnityEngine.InputSystem;

namespace JALTETOR
{
    /// <summary>
    /// The input actions of the mod browser UI: one action map, ModIO_UI, built into one asset.
    /// </summary>
    public class InputActions_ModIO_UI : IDisposable
    {
        /// <summary>
        /// Accessor for the actions of the ModIO_UI map.
        /// </summary>
        public readonly struct ModIO_UIActions
        {
            private readonly InputActionMap _map;

            public ModIO_UIActions(InputActionMap map)
            {
                _map = map;
            }

            /// <summary>
            /// Each accessor finds its action by name and throws if the ModIO_UI map lacks it.
            /// These names must match the JSON below.
            /// </summary>
            public InputAction Cancel => _map.FindAction("Cancel", true);

            public InputAction Alternate => _map.FindAction("Alternate", true);

            public InputAction Options => _map.FindAction("Options", true);

            public InputAction Menu => _map.FindAction("Menu", true);

            public InputAction Search => _map.FindAction("Search", true);

            public InputAction ApplySearchFilter => _map.FindAction("ApplySearchFilter", true);

            public InputAction TabLeft => _map.FindAction("TabLeft", true);

            public InputAction TabRight => _map.FindAction("TabRight", true);

            public InputAction VerticalScroll => _map.FindAction("VerticalScroll", true);

            public InputAction AnyAction => _map.FindAction("AnyAction", true);

            public InputActionMap Get() => _map;
        }

        public InputActionAsset asset { get; }

        public InputActions_ModIO_UI()
        {
            // None of these actions has a binding in this asset. VerticalScroll is a Value action;
            // all the others are Buttons.
            asset = InputActionAsset.FromJson(@"{
    ""name"": ""InputActions_ModIO_UI"",
    ""maps"": [
        { ""name"": ""ModIO_UI"", ""actions"": [
            { ""name"": ""Cancel"", ""type"": ""Button"" },
            { ""name"": ""Alternate"", ""type"": ""Button"" },
            { ""name"": ""Options"", ""type"": ""Button"" },
            { ""name"": ""Menu"", ""type"": ""Button"" },
            { ""name"": ""Search"", ""type"": ""Button"" },
            { ""name"": ""ApplySearchFilter"", ""type"": ""Button"" },
            { ""name"": ""TabLeft"", ""type"": ""Button"" },
            { ""name"": ""TabRight"", ""type"": ""Button"" },
            { ""name"": ""VerticalScroll"", ""type"": ""Value"" },
            { ""name"": ""AnyAction"", ""type"": ""Button"" }
        ] }
    ]
}");
        }

        /// <summary>
        /// Builds a new accessor on each read. The lookup throws if the asset has no ModIO_UI map.
        /// </summary>
        public ModIO_UIActions ModIO_UI => new ModIO_UIActions(asset.FindActionMap("ModIO_UI", true));

        public void Enable() => asset.Enable();

        public void Disable() => asset.Disable();

        /// <summary>
        /// Only disables the asset, so Enable can turn it back on afterwards.
        /// </summary>
        public void Dispose() => asset.Disable();
    }
}
