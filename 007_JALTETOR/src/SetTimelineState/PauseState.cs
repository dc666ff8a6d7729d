/*
 * A serializable IState whose Execute takes no action when called.
 */
using System;

namespace JALTETOR.SetTimelineState
{
    [Serializable]
    public class PauseState : IState
    {
        public void Execute()
        {
        }
    }
}
