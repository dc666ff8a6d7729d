using System;
using BELLENO.Core.Localisation;
using UnityEngine;

namespace JALTETOR
{
    // Token: 0x02000A49 RID: 2633
    [Serializable]
    public class LoanDefinition
    {
        // Token: 0x040029C3 RID: 10691
        public LocalisedString DisplayName;

        // Token: 0x040029C4 RID: 10692
        public LocalisedString TagLine;

        // Token: 0x040029C5 RID: 10693
        public Sprite Icon;

        // Token: 0x040029C6 RID: 10694
        public int Amount;

        // Token: 0x040029C7 RID: 10695
        public int InterestRate;

        // Token: 0x040029C8 RID: 10696
        public int RepaymentPeriod;

        // Token: 0x040029C9 RID: 10697
        public int AmountMin;

        // Token: 0x040029CA RID: 10698
        public int AmountMax;

        // Token: 0x040029CB RID: 10699
        public int AmountIncrement;

        // Token: 0x040029CC RID: 10700
        public LoanRequirement Balance;

        // Token: 0x040029CD RID: 10701
        public LoanRequirement Reputation;

        // Token: 0x040029CE RID: 10702
        public LoanRequirement CampusValue;

        // Token: 0x040029CF RID: 10703
        public LoanRequirement CampusLevel;
    }
}
