using System;

namespace JALTETOR
{
    /// <summary>
    /// Runs a call on a named job queue and waits for its result. There is one thread of game
    /// logic here, so the call runs at once on the calling thread.
    /// </summary>
    public static class Program
    {
        public static int CallBlockOnThread(JobQueueId queue, string name, Trace trace, Func<object[], object, int> call, object[] param)
        {
            return call(param, null);
        }
    }
}
