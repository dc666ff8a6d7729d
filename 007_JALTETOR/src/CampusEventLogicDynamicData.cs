/*
 * An abstract base whose subclasses rebuild a CampusEventLogic from saved data, a campus event
 * instance and an entity dictionary.
 */
using BELLENO.Core;

namespace JALTETOR
{
    public abstract class CampusEventLogicDynamicData
    {
        public int ID;

        public abstract CampusEventLogic CreateFromSave(CampusEventInstance campusEvent, CampusEventLogicSaveData saveData, ManagedEntityDictionary entities);
    }
}
