namespace JALTETOR
{
    // Token: 0x02000A46 RID: 2630
    public struct LoanSaveData
    {
        // Token: 0x040029AE RID: 10670
        public bool Active;

        // Token: 0x040029AF RID: 10671
        public bool Available;

        // Token: 0x040029B0 RID: 10672
        public int RemainingMonths;

        // Token: 0x040029B1 RID: 10673
        public int OutstandingBalance;

        // Token: 0x040029B2 RID: 10674
        public int Amount;

        // Token: 0x040029B3 RID: 10675
        public bool DisabledByScript;
    }
}
