/*
 * Builds a PersonalGoalWantsMessage, optionally with a callback that takes an int choice and
 * returns a bool.
 */
using System;
using System.Runtime.InteropServices;

namespace JALTETOR
{
    public class PersonalGoalWantsMessageDefinition : MessageInboxDefinition
    {
        /// <summary>
        /// Optional lets callers leave out response, in which case null is passed.
        /// </summary>
        public PersonalGoalWantsMessage CreateMessage([Optional] Func<int, bool> response)
        {
            return null;
        }
    }
}
