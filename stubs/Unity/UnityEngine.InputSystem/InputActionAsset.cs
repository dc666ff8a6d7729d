// Stand-in for UnityEngine.InputSystem.InputActionAsset, not the real one: only the members this project calls.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json;
using UnityEngine.InputSystem.Utilities;

namespace UnityEngine.InputSystem
{
    /// <summary>Action maps and control schemes, as loaded from the JSON that the generated wrappers embed.</summary>
    public class InputActionAsset : ScriptableObject, IInputActionCollection2
    {
        private readonly List<InputActionMap> _maps = new List<InputActionMap>();
        private readonly List<InputControlScheme> _schemes = new List<InputControlScheme>();

        public ReadOnlyArray<InputActionMap> actionMaps => new ReadOnlyArray<InputActionMap>(_maps.ToArray());

        public ReadOnlyArray<InputControlScheme> controlSchemes => new ReadOnlyArray<InputControlScheme>(_schemes.ToArray());

        public IEnumerable<InputBinding> bindings => _maps.SelectMany(m => m.bindings);

        public InputBinding? bindingMask { get; set; }

        public ReadOnlyArray<InputDevice>? devices { get; set; }

        public bool enabled => _maps.Any(m => m.enabled);

        public InputAction this[string actionNameOrId] => FindAction(actionNameOrId, true);

        /// <summary>Reads the asset's JSON form: {"name", "maps": [{"name", "id", "actions", "bindings"}], "controlSchemes"}.</summary>
        public static InputActionAsset FromJson(string json)
        {
            InputActionAsset asset = CreateInstance<InputActionAsset>();
            using JsonDocument document = JsonDocument.Parse(json, new JsonDocumentOptions { AllowTrailingCommas = true, CommentHandling = JsonCommentHandling.Skip });
            JsonElement root = document.RootElement;
            asset.name = Text(root, "name");
            if (root.TryGetProperty("maps", out JsonElement maps))
                foreach (JsonElement mapJson in maps.EnumerateArray())
                {
                    InputActionMap map = new InputActionMap(Text(mapJson, "name"));
                    if (Guid.TryParse(Text(mapJson, "id"), out Guid mapId))
                        map.id = mapId;
                    if (mapJson.TryGetProperty("actions", out JsonElement actions))
                        foreach (JsonElement actionJson in actions.EnumerateArray())
                        {
                            Enum.TryParse(Text(actionJson, "type") ?? "Value", true, out InputActionType type);
                            InputAction action = new InputAction(Text(actionJson, "name"), type);
                            if (Guid.TryParse(Text(actionJson, "id"), out Guid actionId))
                                action.id = actionId;
                            map.AddAction(action);
                        }
                    if (mapJson.TryGetProperty("bindings", out JsonElement bindings))
                        foreach (JsonElement bindingJson in bindings.EnumerateArray())
                        {
                            InputBinding binding = new InputBinding(Text(bindingJson, "path"), Text(bindingJson, "action"), Text(bindingJson, "groups"), Text(bindingJson, "processors"), Text(bindingJson, "interactions"), Text(bindingJson, "name"))
                            {
                                isComposite = Flag(bindingJson, "isComposite"),
                                isPartOfComposite = Flag(bindingJson, "isPartOfComposite")
                            };
                            if (Guid.TryParse(Text(bindingJson, "id"), out Guid bindingId))
                                binding.id = bindingId;
                            InputAction target = binding.action != null ? map.FindAction(binding.action) : null;
                            // A binding with no action, or with an action not in this map, is
                            // dropped; Unity keeps it among the map's bindings.
                            target?._bindings.Add(binding);
                        }
                    asset.AddActionMap(map);
                }
            if (root.TryGetProperty("controlSchemes", out JsonElement schemes))
                foreach (JsonElement schemeJson in schemes.EnumerateArray())
                    asset._schemes.Add(new InputControlScheme(Text(schemeJson, "name"), Text(schemeJson, "bindingGroup")));
            return asset;
        }

        private static string Text(JsonElement element, string property)
        {
            if (!element.TryGetProperty(property, out JsonElement value) || value.ValueKind != JsonValueKind.String)
                return null;
            string text = value.GetString();
            return string.IsNullOrEmpty(text) ? null : text;
        }

        private static bool Flag(JsonElement element, string property) =>
            element.TryGetProperty(property, out JsonElement value) && value.ValueKind == JsonValueKind.True;

        internal void AddActionMap(InputActionMap map)
        {
            if (FindActionMap(map.name) != null)
                throw new InvalidOperationException($"An action map called '{map.name}' already exists in the asset");
            map.asset = this;
            _maps.Add(map);
        }

        public InputActionMap FindActionMap(string nameOrId, bool throwIfNotFound = false)
        {
            // A null name throws NullReferenceException here, where Unity throws
            // ArgumentNullException.
            string id = nameOrId.Trim('{', '}');
            foreach (InputActionMap map in _maps)
                if (string.Equals(map.name, nameOrId, StringComparison.OrdinalIgnoreCase) || map.id.ToString() == id)
                    return map;
            if (throwIfNotFound)
                throw new ArgumentException($"Cannot find action map '{nameOrId}' in '{this}'", nameof(nameOrId));
            return null;
        }

        /// <summary>Finds "action" in any map, or "map/action" in the named map.</summary>
        public InputAction FindAction(string actionNameOrId, bool throwIfNotFound = false)
        {
            if (actionNameOrId == null)
                throw new ArgumentNullException(nameof(actionNameOrId));
            int slash = actionNameOrId.IndexOf('/');
            InputAction found = null;
            if (slash >= 0)
                found = FindActionMap(actionNameOrId.Substring(0, slash))?.FindAction(actionNameOrId.Substring(slash + 1));
            else
                foreach (InputActionMap map in _maps)
                    if ((found = map.FindAction(actionNameOrId)) != null)
                        break;
            if (found == null && throwIfNotFound)
                throw new ArgumentException($"No action '{actionNameOrId}' in '{this}'", nameof(actionNameOrId));
            return found;
        }

        public int FindBinding(InputBinding mask, out InputAction action)
        {
            int offset = 0;
            foreach (InputActionMap map in _maps)
            {
                int index = map.FindBinding(mask, out action);
                if (index >= 0)
                    return offset + index;
                offset += map.bindings.Count();
            }
            action = null;
            return -1;
        }

        public int FindControlSchemeIndex(string name) => _schemes.FindIndex(s => string.Equals(s.name, name, StringComparison.OrdinalIgnoreCase));

        public bool Contains(InputAction action) => action?.actionMap?.asset == this;

        public void Enable()
        {
            foreach (InputActionMap map in _maps)
                map.Enable();
        }

        public void Disable()
        {
            foreach (InputActionMap map in _maps)
                map.Disable();
        }

        public IEnumerator<InputAction> GetEnumerator() => _maps.SelectMany(m => m._actions).GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();
    }
}
