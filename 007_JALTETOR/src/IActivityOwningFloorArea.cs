namespace JALTETOR
{
    /// <summary>
    /// An activity that belongs to one floor area.
    /// </summary>
    public interface IActivityOwningFloorArea
    {
        FloorAreaInstance OwningFloorArea { get; }
    }
}
