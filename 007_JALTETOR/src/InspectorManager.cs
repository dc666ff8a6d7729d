namespace JALTETOR
{
    /// <summary>
    /// Whether the inspector menu is open.
    /// </summary>
    public class InspectorManager
    {
        public bool? MenuIsOpen { get; set; } = false;
    }
}
