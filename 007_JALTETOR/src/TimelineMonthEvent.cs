using System;

namespace JALTETOR
{
    /// <summary>
    /// An event of type T that the timeline raises in the months the condition picks; built
    /// step by step, then added to the timeline with Add.
    /// </summary>
    public class TimelineMonthEvent<T>
    {
        private readonly Timeline _timeline;

        public Func<int, bool> IsInMonth { get; }
        public int Priority { get; }
        public bool TriggersAlways { get; private set; }
        public bool StopsTimelineEvent { get; private set; }
        public bool StartsTimelineEvent { get; private set; }
        public bool BlocksContinue { get; private set; }

        public TimelineMonthEvent(Timeline timeline, Func<int, bool> isInMonth, int priority)
        {
            _timeline = timeline;
            IsInMonth = isInMonth;
            Priority = priority;
        }

        public TimelineMonthEvent<T> AlwaysTriggers()
        {
            TriggersAlways = true;
            return this;
        }

        public TimelineMonthEvent<T> Add()
        {
            _timeline.AddMonthEvent(this);
            return this;
        }

        public TimelineMonthEvent<T> StopTimelineEvent()
        {
            StopsTimelineEvent = true;
            return this;
        }

        public TimelineMonthEvent<T> StartTimelineEvent()
        {
            StartsTimelineEvent = true;
            return this;
        }

        public TimelineMonthEvent<T> BlockContinue()
        {
            BlocksContinue = true;
            return this;
        }
    }
}
