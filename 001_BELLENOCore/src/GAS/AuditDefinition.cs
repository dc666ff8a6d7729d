/*
 * Holds an asset's free-text notes and its list of triggers. Each trigger entry is serialised by
 * reference, so it keeps its concrete subclass.
 */
using System;
using System.Collections.Generic;
using BELLENO.Core.GAS.Check;
using BELLENO.Core.GAS.Trigger;
using BELLENO.Core.Serialisation;
using UnityEngine;
using UnityEngine.Profiling;

namespace BELLENO.Core.GAS
{
    [Serializable]
    public class AuditDefinition : ScriptableObjectWithID
    {
        public string Notes;
        [SerializeReference] public List<BaseTrigger> Triggers = new List<BaseTrigger>();

        private void BeginDrawListElement(int index)
        {
        }
    }
}
