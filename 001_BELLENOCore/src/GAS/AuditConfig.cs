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
        /// SerializeReference keeps each entry's concrete subtype when it is serialised.
        /// </summary>
        [SerializeReference] public List<AuditDefinition> Audits = new List<AuditDefinition>();
    }
}
