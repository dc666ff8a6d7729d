using System.Collections.Generic;
using BELLENO.Core.GAS.Check;
using BELLENO.Core.GAS.Trigger;
using BELLENO.Core.Serialisation;
using UnityEngine;
using UnityEngine.Profiling;

namespace BELLENO.Core.GAS
{
    public class AuditConfig : ScriptableObjectWithID
    {
        /// <summary>
        /// Each entry is serialised as a reference to its asset, which keeps its concrete subtype.
        /// </summary>
        [SerializeField] public List<AuditDefinition> Audits = new List<AuditDefinition>();
    }
}
