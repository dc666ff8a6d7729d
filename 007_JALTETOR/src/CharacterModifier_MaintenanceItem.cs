namespace JALTETOR
{
    /// <summary>
    /// The modifier a maintenance item carries.
    /// </summary>
    public class CharacterModifier_MaintenanceItem : CharacterModifier
    {
    }
}
