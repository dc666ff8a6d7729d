using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// A pop-up message of the level editor: its title and text.
    /// </summary>
    public class webAPIPopUpMessageDefinition : ScriptableObject
    {
        public string Title;

        public string Information;
    }
}
