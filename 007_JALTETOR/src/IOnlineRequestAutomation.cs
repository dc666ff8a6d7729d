using System.Runtime.CompilerServices;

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

        private static readonly ConditionalWeakTable<IOnlineRequestAutomation, LoginAttemptInfo> s_info = new ConditionalWeakTable<IOnlineRequestAutomation, LoginAttemptInfo>();

        /// <summary>
        /// The sign-in step this automation is at.
        /// </summary>
        LoginAttemptInfo Info => s_info.GetOrCreateValue(this);

        /// <summary>
        /// The timer that paces requests while no sign-in runs: the automation itself where it is one.
        /// </summary>
        IOnlineRequestThrottle Throttle => this as IOnlineRequestThrottle;
    }
}
