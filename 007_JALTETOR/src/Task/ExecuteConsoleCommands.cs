/*
 * Pairs a serializable task definition that lists console command strings with the buffer element
 * that carries a command at runtime. Validation of the definition performs no checks.
 */
using System;
using UnityEngine;
using UnityEngine.Scripting;
using BELLENO.Core.Entities;
using BELLENO.Core.GOOSE;
using Unity.Collections;
using Unity.Entities;
using Unity.Properties;

namespace JALTETOR.Task
{
    [Serializable]
    public class ExecuteConsoleCommands : TaskDefinition<EDBTaskConsoleCommands>
    {
        /// <summary>
        /// Starts as an empty array, so it is not null when no commands are set.
        /// </summary>
        public string[] Commands = new string[0];
        protected override void ValidateDataInternal(GraphDefinition context, StateDefinition state, bool withRuntimeLog)
        {
        }
    }

    [Serializable]
    public struct EDBTaskConsoleCommands : ITaskComponent, IBufferElementData, IComponentTimer
    {
        /// <summary>
        /// A fixed-size UTF-8 string stored inline, which keeps the element unmanaged.
        /// </summary>
        public FixedString4096Bytes Command;

        [field: SerializeField]
        [CreateProperty]
        public int DefinitionUID { get; set; }
        public bool KeepRunningIfComplete => false;
        [field: SerializeField]
        [CreateProperty]
        public int IdxInGraph { get; set; }
        [CreateProperty]
        public float UpdateTimer { get; set; }
    }
}
