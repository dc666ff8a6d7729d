/*
 * Saved data for an accommodation room, which stores only its integer ID.
 */
namespace JALTETOR
{
    public struct AccommodationRoomSaveData
    {
        public int ID;
    }
}
