namespace JALTETOR
{
    /// <summary>
    /// An item that characters can pick up.
    /// </summary>
    public class PickupableNodeDefinition : GameItemDefinition
    {
    }
}
