/*
 * An abstract check base whose type parameter ties it to a ManagedEntity subtype.
 */
using System;
using BELLENO.Core.Entities;
using BELLENO.Core.Logging;
using BELLENO.Core.Serialisation;
using UnityEngine.Profiling;

namespace BELLENO.Core.GAS.Check
{
    [Serializable]
    public abstract class ContextualCheck<C> : BaseCheck where C : ManagedEntity
    {

    }
}
