namespace JALTETOR
{
    /// <summary>
    /// The job queues work can be sent to and waited on.
    /// </summary>
    public enum JobQueueId
    {
        LOGIC,
        COORDINATOR,
    }
}
