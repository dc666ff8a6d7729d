/*
 * Declares a throttle with Initialized and Requested flags, a settable Time, a ThresholdTime, and
 * Proceed.
 */
namespace JALTETOR
{

    public interface IOnlineRequestThrottle
    {
        bool Initialized { get; }

        bool Requested { get; set; }
        float Time { get; set; }
        float ThresholdTime { get; }

        void Proceed();
    }
}
