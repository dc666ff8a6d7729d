namespace GalmeVo
{
    /// <summary>
    /// Gets the player's inventory.
    /// </summary>
    public partial class GetUserInventoryRequest : global::System.Collections.IEnumerator
    {
    }
}
