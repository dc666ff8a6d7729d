using UnityEngine;

namespace JALTETOR
{
    /// <summary>
    /// The preferences (options) menu.
    /// </summary>
    public class PreferencesMenu : MenuBase
    {
    }
}
