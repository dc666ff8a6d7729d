namespace JALTETOR
{
    /// <summary>
    /// Whether an item may be placed where it is, and why not.
    /// </summary>
    public enum ItemPreplaceValidationResult
    {
        Valid,
        Invalid,
        Invalid_BlueprintDoorCap
    }
}
