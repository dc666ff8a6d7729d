/*
 * A serializable IState whose Execute takes no action when called.
 */
using System;
using UnityEngine;

namespace JALTETOR.SetTimelineState
{
    [Serializable]
    public class ShowState : IState
    {
        public void Execute()
        {
        }
    }
}
