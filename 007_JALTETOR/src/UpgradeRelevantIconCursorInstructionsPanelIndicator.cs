namespace JALTETOR
{
    /// <summary>
    /// Marks the cursor panel's upgrade-relevant icon indicator.
    /// </summary>
    public class UpgradeRelevantIconCursorInstructionsPanelIndicator
    {
    }
}
