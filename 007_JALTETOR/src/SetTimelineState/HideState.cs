/*
 * A serializable IState whose Execute takes no action when called.
 */
using System;

namespace JALTETOR.SetTimelineState
{
    [Serializable]
    public class HideState : IState
    {
        public void Execute()
        {
        }
    }
}
