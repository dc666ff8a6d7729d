/*
 * Generic base for one level fail condition, holding its definition D and typed save data S behind
 * the non-generic ILevelFailState interface.
 */
using BELLENO.Core.Utils;

namespace JALTETOR
{
    public abstract class LevelFailState<D, S> : MustCallDestroy, ILevelFailState
        where D : LevelFailStateDefinition
        where S : class, ILevelFailStateSaveData
    {
        protected D Definition;
        /// <summary>
        /// Only subclasses can set this; outside code reads it through the interface.
        /// </summary>
        public bool HasFailed { get; protected set; }
        public void Load(ILevelFailStateSaveData saveDataIn) { }

        public abstract void StartScenarioFromBeginning();

        ILevelFailStateSaveData ILevelFailState.Save() { return null; }
        protected abstract S SaveInternal();
        protected abstract void LoadInternal(S saveData);
    }
}
