/*
 * Abstract trigger data: log levels for success, failure and never triggering, a repeat flag, a
 * minimum trigger count tagged Min(0), and a by-reference list of checks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using BELLENO.Core.GAS.Check;
using BELLENO.Core.Logging;
using UnityEngine;
using UnityEngine.Profiling;

namespace BELLENO.Core.GAS.Trigger
{
    [Serializable]
    public abstract class BaseTrigger
    {
        public LogLevel SuccessLevel;
        public LogLevel FailLevel;
        public bool Repeat;
        [BELLENO.Attributes.Min(0)] public int MinTriggerCount;
        public LogLevel LevelIfNotTriggered;
        [SerializeReference] public List<BaseCheck> Checks = new List<BaseCheck>();

        public virtual string InfoBoxText => null;
    }
}
