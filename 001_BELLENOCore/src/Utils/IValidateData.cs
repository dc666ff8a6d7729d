using System;
using System.Collections.Generic;
using BELLENO.Core.Logging;
using UnityEngine;

namespace BELLENO.Core.Utils
{
    public interface IValidateData
    {
        string name { get; }
        /// <summary>
        /// Set-only, so a validator can write its results but cannot read them back through this
        /// interface.
        /// </summary>
        string ValidationText { set; }
        
        LogLevel ValidationLevel { set; }

        void ValidateDataInternal(bool withRuntimeLog, UnityEngine.Object asset);

        /// <summary>
        /// The name validation messages give the data: its own name unless it says otherwise.
        /// </summary>
        string ValidationName => name;

        /// <summary>
        /// Data that keeps no validation results of its own counts as valid, with no diagnostics.
        /// </summary>
        bool IsDataValid => true;

        IEnumerable<string> ValidationDiagnostics => Array.Empty<string>();
    }
}
