/*
 * Authoring definition for EDBTaskSetAudioEnabled that holds one StaticBool, Enabled; validation
 * reports an error when Enabled is null.
 */
using System;
using BELLENO.Core.GOOSE;
using BELLENO.Core.Utils;
using Unity.Collections;
using Unity.Entities;
using Unity.Mathematics;
using UnityEngine;
using JALTETOR;
namespace JALTETOR
{
    [Serializable]
    public class TaskSetAudioEnabledDefinition : TaskDefinition<EDBTaskSetAudioEnabled>
    {
        [SerializeReference]
        public StaticBool Enabled;

        protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
        {
            // Runtime logging needs both the caller's flag and DebugGOOSERuntime, the same gating
            // the send-event definition uses.
            if (withRuntimeLog) withRuntimeLog = BELLENOStatics.DebugGOOSERuntime;
            base.ValidateDataInternal(context, state, withRuntimeLog);
            if (Enabled == null)
            {
                ValidationUtils.LogError(context, state, "Enabled not set.", withRuntimeLog);
            }
        }
    }
}
