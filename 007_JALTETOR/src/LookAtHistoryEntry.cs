using Unity.Entities;

namespace JALTETOR
{
    // Token: 0x02000D9C RID: 3484
    public struct LookAtHistoryEntry
    {
        // Token: 0x04003B54 RID: 15188
        public Entity Entity;

        // Token: 0x04003B55 RID: 15189
        public float TTL;
    }
}
