using System;
using BELLENO.Core.UI;

namespace JALTETOR
{
    /// <summary> The game's input: tells listeners when the focused UI element changes. </summary>
    public class InputSystemProvider
    {
        public event Action<UINavigationFocus> ActionSwitched;
    }
}
