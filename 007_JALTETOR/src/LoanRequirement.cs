using System;

namespace JALTETOR
{
    // Token: 0x02000A48 RID: 2632
    [Serializable]
    public class LoanRequirement
    {
        // Token: 0x040029C1 RID: 10689
        public bool Required;

        // Token: 0x040029C2 RID: 10690
        public float Value;
    }
}
