/*
 * Keeps a stack of states in which only the top one is updated. Pushing suspends the current top,
 * then sets the new state's owner, pushes it and enters it. Popping exits the top state, clears
 * its owner and removes it, then resumes the state beneath.
 */
using System.Collections.Generic;
using BELLENO.Core.Utils;
using Unity.Assertions;
using UnityEngine;

namespace BELLENO.Core.StateMachine
{
    /// <summary>
    /// Objects for managing a tree of state machines.
    /// 
    /// Inspired by ...
    /// https://blogs.unity3d.com/2016/08/24/live-training-state-machine-behaviours/
    /// 
    /// </summary>
    public class StateMachine : MustCallDestroy
    {
        readonly StateMachineData _data;
        readonly Stack<State> _stateStack;

        /// <summary>
        /// Gives null on an empty stack; Destroy's loop and the Suspend and Resume checks rely on
        /// that.
        /// </summary>
        public State TopState => _stateStack.Count == 0 ? null : _stateStack.Peek();

        public StateMachine(StateMachineData data)
        {
            _data = data;
            _stateStack = new Stack<State>();
        }

        public override void Destroy()
        {
            // Pops from the top one at a time, so states exit in reverse push order and each one
            // beneath is resumed.
            while (TopState != null)
                PopState(TopState);
        }

        public void PushState(State state)
        {
            if (TopState != null)
                TopState.Suspend(state);

            state.SetOwner(this);
            _stateStack.Push(state);
            state.Enter();
        }

        public void PopState(State state)
        {
            // Only the top state may be popped. Exit runs while the state is still owned and on
            // the stack.
            Assert.IsTrue(TopState == state);

            state.Exit();
            state.SetOwner(null);
            _stateStack.Pop();

            // The resumed state is told which state it returns from.
            if (TopState != null)
                TopState.Resume(state);
        }

        public void Update()
        {
            if (_data.IsDirty())
            {
                _data.SetDirty(false);
            }

            if (_stateStack.Count > 0)
            {
                // Suspended states below the top get no Update until they are resumed.
                TopState.Update();
            }
        }
    }
}
