namespace JALTETOR
{
    /// <summary>
    /// Item validator that still runs in campus migration mode (ItemValidationManager keeps only the two pre-generate
    /// validators there); it adds nothing to the base validator's checks.
    /// </summary>
    public class PreGeneratePipeValidator : ItemValidator
    {
    }
}
