using System;

namespace JALTETOR
{
    /// <summary>
    /// Runs a call on a named job queue and waits for its result: the call
    /// runs at once on the calling thread.
    /// </summary>
    public static class Program
    {
        public static int CallBlockOnThread(JobQueueId queue, string name, Trace trace, Func<object[], object, int> call, object[] param)
        {
            return call(param, null);
        }
    }
}
