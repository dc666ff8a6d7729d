namespace JALTETOR
{
    // Token: 0x02000B0A RID: 2826
    public struct MarketingCampaign_SaveData
    {
        // Token: 0x04002E72 RID: 11890
        public int RoomID;

        // Token: 0x04002E73 RID: 11891
        public int DefinitionID;

        // Token: 0x04002E74 RID: 11892
        public float ProgressInSeconds;

        // Token: 0x04002E75 RID: 11893
        public bool Repeat;

        // Token: 0x04002E76 RID: 11894
        public int[] Visitors;

        // Token: 0x04002E77 RID: 11895
        public int[] VisitorsYetToArrive;

        // Token: 0x04002E78 RID: 11896
        public MarketingDefinition.IReport.ISaveData Report;
    }
}
