namespace JALTETOR;

public partial struct EDBTaskGameEvent_StudentProjectUpdate
{
    /// <summary>
    /// True when one of the completed stages is this task's stage of its student project.
    /// </summary>
    internal bool ShouldTriggerCurrent(System.Collections.Generic.List<ESExecuteTaskGameEvent_StudentProjectUpdate.StageInfo> completed)
    {
        foreach (var stage in completed)
        {
            if (stage.Stage == Stage && stage.Definition != null && stage.Definition.ID == StudentProjectDefinition)
                return true;
        }
        return false;
    }
}
