using System;

namespace JALTETOR
{
    /// <summary> The game's broadcast requests, grouped by who handles them. </summary>
    public static class Event
    {
        public static class Shell
        {
            public static class AsyncLevelLoad
            {
                /// <summary> Asks the shell to load a level. </summary>
                public struct Request
                {
                    public bool Async;
                    public bool IsFrontEnd;
                    public string LevelLabel;
                    public object LevelItemTransitionData;

                    public static event Action<Request> Sent;

                    public void Send() => Sent?.Invoke(this);
                }
            }
        }
    }
}
