using System;
using BELLENO.Core;

namespace JALTETOR
{
    /// <summary>
    /// Gameplay events by system, each subscribed to on the game's event bus.
    /// </summary>
    public static class GameplayEvents
    {
        public static class BuildSystem
        {
            public static class CursorMode
            {
                public static class ModeChange
                {
                    /// <summary>
                    /// The build cursor changed mode.
                    /// </summary>
                    public static class public_ModeChange
                    {
                        public static event Action<BuildEvents.CursorMode.CursorModeChange> Listener
                        {
                            add => GameEvents.Instance.AddListener(value);
                            remove => GameEvents.Instance.RemoveListener(value);
                        }
                    }
                }
            }
        }
    }
}
