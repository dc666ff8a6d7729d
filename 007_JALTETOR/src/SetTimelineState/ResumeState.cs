/*
 * A serializable IState holding an integer Period; Execute takes no action.
 */
using System;

namespace JALTETOR.SetTimelineState
{
    [Serializable]
    public class ResumeState : IState
    {
        public int Period;
        public void Execute()
        {
        }
    }
}
