/*
 * Saved data for an activity sub group: its ID, a definition ID and an associated item ID.
 */
namespace JALTETOR
{
    public struct ActivitySubGroupSaveData
    {
        public int ID;
        public int DefinitionID;
        public int AssociatedItemID;
    }
}
