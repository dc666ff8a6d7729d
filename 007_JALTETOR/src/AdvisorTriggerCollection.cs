/*
 * A Unity asset that groups advisor trigger definitions under an ID and carries the validation
 * text and log level that the validation interface requires.
 */
using System.Collections.Generic;
using UnityEngine;
using BELLENO.Core;
using BELLENO.Core.Serialisation;
using BELLENO.Core.Utils;
using BELLENO.Core.Logging;

namespace JALTETOR
{
    public class AdvisorTriggerCollection : ScriptableObjectWithID, IValidateData
    {
        public string ValidationText { set; get; }
        public LogLevel ValidationLevel { set; get; }
        /// <summary>
        /// SerializeReference makes Unity store each entry by reference, so entries can be
        /// subclasses of AdvisorTriggerDefinition and keep their concrete type when saved.
        /// </summary>
        [SerializeReference]
        public List<AdvisorTriggerDefinition> Triggers;

        public void ValidateDataInternal(bool withRuntimeLog, Object asset) { }
    }
}
