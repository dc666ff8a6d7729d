namespace JALTETOR
{
    /// <summary>
    /// Marks the cursor panel's room-prestige icon indicator.
    /// </summary>
    public class RoomPrestigeIconCursorInstructionsPanelIndicator
    {
    }
}
