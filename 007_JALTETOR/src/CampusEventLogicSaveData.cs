/*
 * Each saved logic pairs an ID with polymorphic dynamic data, and an array of these makes up an
 * event's logics.
 */
namespace JALTETOR
{
    public class CampusEventLogicSaveData
    {
        public int ID;
        public CampusEventLogicDynamicData DynamicData;
    }

    public class CampusEventLogicsSaveData
    {
        public CampusEventLogicSaveData[] Logic;
    }
}
