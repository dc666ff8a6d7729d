using BELLENO.Core.Serialisation;

namespace JALTETOR
{
    // Token: 0x02000B1A RID: 2842
    public class MarketingManagerConfig : ScriptableObjectWithID
    {
        // Token: 0x04002EA6 RID: 11942
        public RoomType MarketingRoomType;
    }
}
