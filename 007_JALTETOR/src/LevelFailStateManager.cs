using System;
using System.Collections.Generic;
using BELLENO.Core;

namespace JALTETOR
{
    /// <summary>
    /// Manages the failure system. If any of the recorded <see cref="ILevelFailState"/>s
    /// fail, the OnFailed will be invoked to make the relevant processing
    /// </summary>
    public class LevelFailStateManager : IGameSystemUpdate
    {
        /// <summary>
        /// Listeners hear of any failure through this single callback.
        /// </summary>
        public Action OnFailed;
        List<ILevelFailState> _failStates;

        public void StartScenarioFromBeginning() { }
        /// <summary>
        /// Fail states derive from MustCallDestroy, so the manager, owning the list, must destroy
        /// each one.
        /// </summary>
        public void Destroy() { DestroyFailStates(); }
        void DestroyFailStates() { }

        public void OnUpdate() { }
        /// <summary>
        /// Takes the save data by ref so the caller's struct is filled in place.
        /// </summary>
        public void Save(ref LevelFailStateManagerSaveData saveData) { }
        public void Load(in LevelFailStateManagerSaveData saveData) { }
    }
}
