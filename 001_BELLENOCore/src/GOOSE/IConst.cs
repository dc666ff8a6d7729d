namespace BELLENO.Core.GOOSE
{
    /// <summary>
    /// Exposes a constant by name; keep Name in sync with the variable.
    /// </summary>
    public interface IConst
    {
        string Name { get; } //Duplicate of Variable Name.
    }
}
