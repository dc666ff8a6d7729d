using Unity.Mathematics;

namespace JALTETOR
{
    // Token: 0x020017C4 RID: 6084
    public struct MaintenanceData
    {
        // Token: 0x04006050 RID: 24656
        public CharacterAttributeValueSaveData Level;

        // Token: 0x04006051 RID: 24657
        public float PreviousValue;

        // Token: 0x04006052 RID: 24658
        public float Multiplier;
    }
}
