namespace JALTETOR
{
    /// <summary>
    /// Told of an item's placement steps.
    /// </summary>
    public interface IPlacementDelegate
    {
        void OnSpawn();
    }
}
