using System;

namespace JALTETOR
{
    /// <summary>
    /// One set of interactions a game item offers, made from an entry of its definition.
    /// </summary>
    public class ActivitySetup
    {
        /// <summary>
        /// The entry of a game item definition that describes the set.
        /// </summary>
        [Serializable]
        public struct Definition
        {
            public ActivityDefinition Activity;

            public ActivityInstance ScriptedActivity;
        }

        public readonly Definition Data;

        private ActivitySetup(in Definition data)
        {
            Data = data;
        }

        public static ActivitySetup Create(in Definition data)
        {
            return new ActivitySetup(in data);
        }
    }
}
