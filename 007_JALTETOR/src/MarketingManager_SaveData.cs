namespace JALTETOR
{
    // Token: 0x02000B18 RID: 2840
    public struct MarketingManager_SaveData
    {
        // Token: 0x04002E9F RID: 11935
        public MarketingCampaign_SaveData[] Campaigns;
    }
}
