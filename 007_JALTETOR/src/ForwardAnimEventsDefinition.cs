/*
 * One part of a partial class for the anim-event forwarding task. It holds a NodeSearch that
 * selects recipients. SetComponent leaves the passed element unchanged, and ValidateData does
 * nothing.
 */
using System;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using UnityEngine;
using UnityEngine.Scripting;

namespace JALTETOR
{
    [Serializable]
    public partial class ForwardAnimEventsDefinition
    {
        public NodeSearch Recipients;

        public void SetComponent(ref ForwardAnimEvents element)
        {
        }

        public void ValidateData(ITaskDefinition owningTask, GraphDefinition context, StateDefinition state, bool withRuntimeLog)
        {
        }
    }
}
