namespace JALTETOR
{
    /// <summary>
    /// Validates item placement against the areas under renovation.
    /// </summary>
    public class ItemValidator_RenovationAreas
    {
    }
}
