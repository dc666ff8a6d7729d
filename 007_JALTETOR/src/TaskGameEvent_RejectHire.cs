/*
 * Serializable task definition that stores the staff type to match and is tied through its base
 * class to the EDBTaskGameEvent_RejectHire buffer element.
 */
using System;
using Unity.Entities;
using UnityEngine;

namespace JALTETOR
{
    [Serializable]
    public class TaskGameEvent_RejectHire : TaskGameEvent_Base<EDBTaskGameEvent_RejectHire>
    {
        public EStaffType StaffType;
        protected override void ValidateDataInternal(BELLENO.Core.GOOSE.GraphDefinition context, BELLENO.Core.GOOSE.StateDefinition state, bool withRuntimeLog)
        {
        }
    }
}
