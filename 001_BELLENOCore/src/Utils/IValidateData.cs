using System;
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
    }
}
