namespace JALTETOR
{
    /// <summary>
    /// A regular item: placing it changes nothing in the campus state.
    /// </summary>
    public class ItemDefinition : GameItemDefinition
    {
    }
}
