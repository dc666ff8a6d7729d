using System;

namespace JALTETOR
{
    /// <summary>
    /// Kinds of input device the game can be told to use (Preferences.ApplyControllerSetting).
    /// </summary>
    [Flags]
    public enum PlatformInputDevice
    {
        None = 0,
        Mouse = 1,
        Keyboard = 2,
        Controller = 4,
        Touch = 8
    }
}
