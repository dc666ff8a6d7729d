namespace JALTETOR
{
    /// <summary>
    /// An entity asset an item is made from; its category says what kind of thing it is.
    /// </summary>
    public interface IEntity
    {
        string Category { get; }
    }
}
