using System.Collections.Generic;
using UnityEngine.InputSystem;

namespace JALTETOR
{
    public static class PlayerInputExtensions
    {
        /// <summary>
        /// The action maps of the player's actions whose name matches the pattern; a trailing '*'
        /// matches any ending (e.g. "UI*" finds "UI" and "UI_Menus").
        /// </summary>
        public static IEnumerable<InputActionMap> FindListOfActionMaps(this PlayerInput playerInput, string pattern)
        {
            if (playerInput.actions == null)
                yield break;

            bool prefix = pattern.EndsWith("*");
            string stem = prefix ? pattern.Substring(0, pattern.Length - 1) : pattern;
            foreach (InputActionMap map in playerInput.actions.actionMaps)
            {
                if (prefix ? map.name.StartsWith(stem, System.StringComparison.Ordinal) : map.name == stem)
                    yield return map;
            }
        }
    }
}
