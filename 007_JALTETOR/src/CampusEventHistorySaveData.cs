/*
 * Records that an event definition, identified by its ID, happened at a given float time.
 */
namespace JALTETOR
{
    public struct CampusEventHistorySaveData
    {
        public int DefinitionID;
        public float Time;
    }
}
