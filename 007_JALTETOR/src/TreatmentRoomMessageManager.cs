/*
 * Keeps one inbox message for each room definition, covering patients whose treatment room is
 * missing. The handlers react to rooms being built, opened, closed, destroyed or changing
 * function, and to patients arriving or being destroyed.
 */
using System.Collections.Generic;
using BELLENO.Core;
using Unity.Entities;

namespace JALTETOR
{
    public class TreatmentRoomMessageManager : IGameSystem
    {
        /// <summary>
        /// Keyed by room definition, so all patients who need the same room kind share one message.
        /// </summary>
        private Dictionary<RoomDefinition, TreatmentRoomMessage> _messages;

        public void Destroy()
            {
            }

        /// <summary>
        /// Static and given only the character, so its answer cannot depend on this manager's
        /// messages.
        /// </summary>
        private static bool IsTreatmentRoomMissing(CharacterInstance character)
        {
            return default;
        }

        private void CheckPatientTreatmentRooms()
            {
            }

        private void OnRoomBuilt(JALTETOR.BuildEvents.Build.Room.Built e)
            {
            }

        private void OnRoomClose(JALTETOR.BuildEvents.Build.Room.Close e)
            {
            }

        private void OnRoomOpen(JALTETOR.BuildEvents.Build.Room.Open e)
            {
            }

        private void OnRoomDestroyed(JALTETOR.BuildEvents.Build.Room.Destroyed e)
            {
            }

        private void OnRoomFunctionalityChanged(JALTETOR.BuildEvents.Build.Room.FunctionalityChanged e)
            {
            }

        private void OnPatientArrived(JALTETOR.CharacterEvents.Patient.Arrived e)
            {
            }

        private void OnPatientDestroyed(JALTETOR.CharacterEvents.Patient.Destroyed e)
            {
            }

        private void AddPatient(Entity patient)
            {
            }

        private void RemovePatient(Entity patient)
            {
            }

        /// <summary>
        /// Once the definition is fixed, this has the same Func&lt;int, bool&gt; shape as the goal
        /// manager's ProcessChoice, so it can serve as an inbox message's response.
        /// </summary>
        private bool ProcessChoice(RoomDefinition definition, int choice)
        {
            return default;
        }
    }
}
