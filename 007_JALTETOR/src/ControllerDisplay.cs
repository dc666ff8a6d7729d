using System.Collections.Generic;

namespace JALTETOR
{
    /// <summary> The names of the controls bound to each input action on the current device. </summary>
    public class ControllerDisplay
    {
        /// <summary> How one bound control is shown. </summary>
        public class ControllerVisuals
        {
            public string ControlName;
        }

        public Dictionary<ControlKey, string> ControlNames { get; } = new Dictionary<ControlKey, string>();

        public ControllerVisuals GetControllerVisuals(ControlKey key)
        {
            ControlNames.TryGetValue(key, out var name);
            return new ControllerVisuals { ControlName = name };
        }
    }
}
