namespace JALTETOR
{
    /// <summary>
    /// Builds the looks of staff members for their photos and customisation.
    /// </summary>
    public class StaffCharacterCustomisationSystem
    {
    }
}
