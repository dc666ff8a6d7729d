using System;
using Unity.Mathematics;

namespace JALTETOR
{
    // Token: 0x020011EF RID: 4591
    [Serializable]
    public struct MaintenanceReduceXPModSpecData
    {
        // Token: 0x04004CDD RID: 19677
        public float StartApplyingLevel;

        // Token: 0x04004CDE RID: 19678
        public float MaintenanceMultiplier;
    }
}
