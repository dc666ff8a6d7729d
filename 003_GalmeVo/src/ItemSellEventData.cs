namespace GalmeVo.Unity.Core.Analytics.GameplayEvents
{
    /// <summary>
    /// Analytics event posted when the player sells an item: its shown name, its definition and
    /// its category.
    /// </summary>
    public class ItemSellEventData
    {
        public ItemSellEventData(string itemName, string definitionId, string categoryId)
        {
            ItemName = itemName;
            DefinitionId = definitionId;
            CategoryId = categoryId;
        }

        public string ItemName { get; }
        public string DefinitionId { get; }
        public string CategoryId { get; }
    }
}
