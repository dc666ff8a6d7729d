namespace JALTETOR
{
    /// <summary>
    /// A definition whose display data is kept in a separate lite definition asset.
    /// </summary>
    public interface IHasLiteDefinition
    {
        string DefinitionName => null;

        string GetLiteDefinitionKey() => DefinitionName;

        string __n605388b9bd41b49485e02a09() => null;
    }
}
