namespace GalmeVo
{
    /// <summary>
    /// Sets a characteristic on the player's inventory.
    /// </summary>
    public partial class SetUserInventoryCharacteristicsRequest : global::System.Collections.IEnumerator
    {
    }
}
