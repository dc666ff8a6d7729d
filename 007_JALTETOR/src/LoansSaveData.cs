namespace JALTETOR
{
    // Token: 0x02000A4A RID: 2634
    public struct LoansSaveData
    {
        // Token: 0x040029D0 RID: 10704
        public LoanSaveData[] Loans;
    }
}
