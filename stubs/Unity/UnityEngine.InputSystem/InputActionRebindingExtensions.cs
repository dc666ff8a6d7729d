// Stand-in for UnityEngine.InputSystem.InputActionRebindingExtensions, not the real one: only the members this project calls.
using System;
using System.Text.Json;

namespace UnityEngine.InputSystem
{
    public static class InputActionRebindingExtensions
    {
        /// <summary>
        /// Reads {"bindings":[{"action":"Map/Action","id":"...","path":"..."}]} and sets the path of
        /// each matching binding (by id, else the action's first binding) to the stored path.
        /// </summary>
        public static void LoadBindingOverridesFromJson(this IInputActionCollection2 actions, string json, bool removeExisting = true)
        {
            if (string.IsNullOrEmpty(json))
                return;
            using JsonDocument document = JsonDocument.Parse(json);
            if (!document.RootElement.TryGetProperty("bindings", out JsonElement bindings))
                return;
            foreach (JsonElement entry in bindings.EnumerateArray())
            {
                string actionName = entry.TryGetProperty("action", out JsonElement a) ? a.GetString() : null;
                string path = entry.TryGetProperty("path", out JsonElement p) ? p.GetString() : null;
                Guid id = entry.TryGetProperty("id", out JsonElement i) && Guid.TryParse(i.GetString(), out Guid g) ? g : Guid.Empty;
                InputAction action = actionName != null ? actions.FindAction(actionName) : null;
                if (action == null || path == null)
                    continue;
                int index = action._bindings.FindIndex(b => b.id == id);
                if (index < 0 && action._bindings.Count > 0)
                    index = 0;
                if (index < 0)
                    continue;
                InputBinding binding = action._bindings[index];
                binding.path = path;
                action._bindings[index] = binding;
            }
        }
    }
}
