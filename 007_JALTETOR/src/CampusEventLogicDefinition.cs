using System;
using BELLENO.Core;

namespace JALTETOR
{
    /// <summary>
    /// One piece of behaviour of a campus event definition; makes the CampusEventLogic that runs it
    /// for an event, either new or from a save.
    /// </summary>
    [Serializable]
    public abstract class CampusEventLogicDefinition
    {
        public abstract CampusEventLogic Create(CampusEventInstance campusEvent);

        public abstract CampusEventLogic CreateFromSave(CampusEventInstance campusEvent, CampusEventLogicSaveData saveData, ManagedEntityDictionary entities);

        public virtual CampusEventLogicDynamicData CreateDynamicData()
        {
            return null;
        }
    }
}
