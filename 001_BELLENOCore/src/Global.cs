using System.Collections.Generic;

namespace BELLENO
{
    /// <summary>
    /// State shared by the whole program.
    /// </summary>
    public class Global
    {
        public static Global Instance { get; } = new Global();

        /// <summary>
        /// The channel each dialog ID plays on, by dialog ID.
        /// </summary>
        public Dictionary<int, int> DialogIdChannelMap { get; } = new Dictionary<int, int>();

        public static ActorRegistry AI { get; } = new ActorRegistry();

        public static WorldClock World { get; } = new WorldClock();

        public static HealthReporter HealthSystem { get; } = new HealthReporter();

        /// <summary>
        /// The actors that have a name key, by that key.
        /// </summary>
        public class ActorRegistry
        {
            private readonly Dictionary<int, Core.GOOSE.Actor> _byName = new Dictionary<int, Core.GOOSE.Actor>();

            public Core.GOOSE.Actor ActorByName(int name)
            {
                _byName.TryGetValue(name, out var actor);
                return actor;
            }

            /// <summary>
            /// Moves the actor from its old key to its new one; -1 is no key.
            /// </summary>
            public void Rename(Core.GOOSE.Actor actor, int oldName, int newName)
            {
                if (oldName != -1 && _byName.TryGetValue(oldName, out var held) && held == actor)
                    _byName.Remove(oldName);
                if (newName != -1)
                    _byName[newName] = actor;
            }
        }

        public class WorldClock
        {
            /// <summary>
            /// Seconds of game time since the start.
            /// </summary>
            public float ClockTime => UnityEngine.Time.time;
        }

        public class HealthReporter
        {
            /// <summary>
            /// Reports an error the program carries on from, with what reported it.
            /// </summary>
            public void ReportLogError(string message, string reporter)
            {
                UnityEngine.Debug.LogError($"[{reporter}] {message}");
            }
        }
    }
}
