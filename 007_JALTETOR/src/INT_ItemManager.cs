namespace JALTETOR
{
    /// <summary>
    /// The player's items, as the training screens check a qualification's required items against them.
    /// </summary>
    public class INT_ItemManager
    {
    }
}
