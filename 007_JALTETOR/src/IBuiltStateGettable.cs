namespace JALTETOR
{
    /// <summary>
    /// Marks a level that can report its built state; analytics report such levels as built.
    /// </summary>
    public interface IBuiltStateGettable
    {
    }
}
