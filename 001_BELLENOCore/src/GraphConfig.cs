/*
 * Keeps a list of IConst values in an asset and meets IValidateData with a settable validation
 * text and log level.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using CalviZa;
using MessagePack.Resolvers;
using BELLENO.Core.GOOSE;
using BELLENO.Core.Logging;
using BELLENO.Core.Serialisation;
using BELLENO.Core.Utils;
using UnityEngine;
using UnityEngine.AddressableAssets;
using Object = UnityEngine.Object;

namespace BELLENO.Core
{
    [Serializable]
    public class GraphConfig : ScriptableObjectWithID, IValidateData
    {
        /// <summary>
        /// SerializeReference makes Unity store each element by its concrete class, so different
        /// IConst implementations keep their own fields when the asset is saved.
        /// </summary>
        [SerializeReference] public List<IConst> Constants;


        public string ValidationText { get; set; }
        public LogLevel ValidationLevel { get; set; }

        public void ValidateDataInternal(bool withRuntimeLog, Object asset)
        {
        }
    }
}
