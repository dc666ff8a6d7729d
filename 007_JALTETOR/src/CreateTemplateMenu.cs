namespace JALTETOR
{
    /// <summary>
    /// The menu that saves a room as a template.
    /// </summary>
    public class CreateTemplateMenu : AnimatedMenuBase
    {
    }
}
