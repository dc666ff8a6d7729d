namespace JALTETOR
{
    /// <summary>
    /// Timer that calls Proceed automatically once Time reaches ThresholdTime.
    /// </summary>
    public interface IOnlineRequestAutomation
    {
        bool Initialized { get; }
        float Time { get; set; }
        float ThresholdTime { get; }

        void Proceed();
    }
}
