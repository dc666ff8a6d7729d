/*
 * Keeps one inbox message for each goal definition, each message gathering characters whose goal
 * has wants. It responds to goal, character and campus events. Because the dictionary is keyed by
 * definition, characters sharing a goal kind share a single message.
 */
using System.Collections.Generic;
using BELLENO.Core;
using Unity.Entities;

namespace JALTETOR
{
    public class PersonalGoalMessageManager : IGameSystem
    {
        private Dictionary<PersonalGoalDefinition, PersonalGoalWantsMessage> _goalMessages;

        public int MessageCount
        {
            get
            {
                return default;
            }
        }

        public void Destroy()
        {
        }

        /// <summary>
        /// Static, so it has no access to this instance's _goalMessages.
        /// </summary>
        private static void OnCampusEventEnd(JALTETOR.CampusEvents.Event.End e)
        {
        }

        private void OnStaffLeave(JALTETOR.CharacterEvents.Staff.Leave e)
        {
        }

        private void OnStaffDestroyed(JALTETOR.CharacterEvents.Staff.Destroyed e)
        {
        }

        private void OnStudentLeave(JALTETOR.CharacterEvents.Student.Leave e)
        {
        }

        private void OnStudentDestroyed(JALTETOR.CharacterEvents.Student.Destroyed e)
        {
        }

        private void OnPersonalGoalHasWants(JALTETOR.CharacterEvents.Character.PersonalGoalHasWants e)
        {
        }

        private void OnPersonalGoalWantsMet(JALTETOR.CharacterEvents.Character.PersonalGoalWantsMet e)
        {
        }

        private void OnPersonalGoalFailed(JALTETOR.CharacterEvents.Character.PersonalGoalFailed e)
        {
        }

        public void OnStudentCrazeAssigned(Entity studentEntity)
        {
        }

        private void OnPersonalGoalComplete(JALTETOR.CharacterEvents.Character.PersonalGoalComplete e)
        {
        }

        private void AddCharacter(Entity character, PersonalGoalDefinition goal)
        {
        }

        /// <summary>
        /// Public, unlike AddCharacter, so code outside this manager can take a character off its
        /// message.
        /// </summary>
        public void RemoveCharacter(Entity character, bool success)
        {
        }

        /// <summary>
        /// Once the goal is fixed, this has the Func&lt;int, bool&gt; shape that
        /// PersonalGoalWantsMessageDefinition.CreateMessage takes as its response.
        /// </summary>
        private bool ProcessChoice(JALTETOR.PersonalGoalDefinition goal, int choice)
        {
            return default;
        }

        private static void TryFocusOnRoom(GameItemDefinition item)
        {
        }
    }
}
