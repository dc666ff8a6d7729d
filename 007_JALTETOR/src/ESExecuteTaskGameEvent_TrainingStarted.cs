/*
 * Subscribes a game-event task to the character StartTraining event, adding OnStartTraining as a
 * listener on registration and removing that same handler on unregistration.
 */
using JALTETOR.CharacterEvents.Staff;
using BELLENO.Core;

namespace JALTETOR {
    public class ESExecuteTaskGameEvent_TrainingStarted : ESExecuteTaskGameEvent_Base<EDBTaskGameEvent_TrainingStarted, TaskGameEvent_TrainingStarted> {
        protected override void UpdateAll() {

        }

        protected override void RegisterEvents(GameEvents gameEvents) {
            gameEvents.Characters.AddListener<StartTraining>(OnStartTraining);
        }

        /// <summary>
        /// Removes the same method group that RegisterEvents added, so the listener is detached
        /// cleanly.
        /// </summary>
        protected override void UnregisterEvents(GameEvents gameEvents) {
            gameEvents.Characters.RemoveListener<StartTraining>(OnStartTraining);
        }

        private void OnStartTraining(StartTraining e) {

        }
    }
}
