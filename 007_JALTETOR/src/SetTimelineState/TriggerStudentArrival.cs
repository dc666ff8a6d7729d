/*
 * A serializable IState whose Execute takes no action when called.
 */
using System;

namespace JALTETOR.SetTimelineState
{
    [Serializable]
    public class TriggerStudentArrival : IState
    {
        public void Execute()
        {
        }
    }
}
