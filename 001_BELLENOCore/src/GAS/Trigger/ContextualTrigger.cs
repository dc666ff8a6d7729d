/*
 * An abstract trigger base that adds only a type parameter constrained to ManagedEntity subtypes.
 */
using System;
using BELLENO.Core.Entities;
using BELLENO.Core.GAS.Check;
using BELLENO.Core.Logging;
using UnityEngine;
using UnityEngine.Profiling;

namespace BELLENO.Core.GAS.Trigger
{
    [Serializable]
    public abstract class ContextualTrigger<C> : BaseTrigger where C : ManagedEntity
    {

    }
}
