namespace JALTETOR
{
    /// <summary>
    /// The parts of the game that own objective pins.
    /// </summary>
    public enum OwnerCategories
    {
        None,
        Plot
    }
}
